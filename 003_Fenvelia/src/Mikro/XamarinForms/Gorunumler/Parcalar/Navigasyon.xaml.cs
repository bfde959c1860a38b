/*
 * Builds a header bar with a title, a subtitle and an optional visit-info line, plus icons for
 * back, update and barcode. Properties forward text and visibility to the named XAML elements. The
 * constructor hides the visit-info label and attaches tap recognizers to the back, update and
 * barcode icons and to the title label. Each tap raises its matching event if it has a subscriber.
 * The label stays hidden until ZiyaretBilgisiText is given text that is not empty.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar
{
    public partial class Navigasyon : ContentView
    {
        /// <summary>
        /// The handler carries no arguments, so a subscriber knows only which button was tapped.
        /// </summary>
        public delegate void NavigasyonHandler();
        public event NavigasyonHandler OnGeriClicked;
        public event NavigasyonHandler OnGuncelleClicked;
        public event NavigasyonHandler OnBarkodClicked;
        public event NavigasyonHandler OnBaslikClicked;
        /// <summary>
        /// The label behind this property also has a tap recognizer, so the title itself raises
        /// OnBaslikClicked.
        /// </summary>
        public string BaslikText
        {
            get
            {
                return l_baslik.Text;
            }
            set
            {
                l_baslik.Text = value;
            }
        }
        public string AltBaslikText
        {
            get
            {
                return l_kullanicibilgisi.Text;
            }
            set
            {
                l_kullanicibilgisi.Text = value;
            }
        }

        /// <summary>
        /// The setter stores the text and then sets visibility from it. For example, "abc" or " "
        /// shows the label, "" hides it, and null is not equal to "", so null shows an empty label.
        /// </summary>
        public string ZiyaretBilgisiText
        {
            get
            {
                return l_ziyaretbilgisi.Text;
            }
            set
            {
                l_ziyaretbilgisi.Text = value;
                if (value != "")
                {
                    l_ziyaretbilgisi.IsVisible = true;
                }
                else
                {
                    l_ziyaretbilgisi.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// A hidden i_guncelle cannot be tapped, so OnGuncelleClicked cannot fire while this is
        /// false.
        /// </summary>
        public bool GuncellemeGoster
        {
            get
            {
                return i_guncelle.IsVisible;
            }
            set
            {
                i_guncelle.IsVisible = value;
            }

        }

        public bool BarkodGoster
        {
            get
            {
                return i_barkod.IsVisible;
            }
            set
            {
                i_barkod.IsVisible = value;
            }

        }
        public Navigasyon()
        {
            InitializeComponent();
            // Starts hidden so the label takes no space until the ZiyaretBilgisiText setter
            // decides its visibility.
            l_ziyaretbilgisi.IsVisible = false;
            TapGestureRecognizer i_geri_tgr = new TapGestureRecognizer();
            i_geri_tgr.Tapped += i_geri_Tapped;
            i_geri.GestureRecognizers.Add(i_geri_tgr);

            TapGestureRecognizer i_guncelle_tgr = new TapGestureRecognizer();
            i_guncelle_tgr.Tapped += i_guncelle_Tapped;
            i_guncelle.GestureRecognizers.Add(i_guncelle_tgr);

            TapGestureRecognizer i_barkod_tgr = new TapGestureRecognizer();
            i_barkod_tgr.Tapped += i_barkod_Tapped;
            i_barkod.GestureRecognizers.Add(i_barkod_tgr);

            TapGestureRecognizer i_baslik_tgr = new TapGestureRecognizer();
            i_baslik_tgr.Tapped += i_baslik_Tapped;
            l_baslik.GestureRecognizers.Add(i_baslik_tgr);
        }

        /// <summary>
        /// Raises OnGeriClicked only when it has a subscriber; the sender and arguments are
        /// discarded.
        /// </summary>
        private void i_geri_Tapped(object sender, EventArgs e)
        {
            if (OnGeriClicked != null)
            {
                OnGeriClicked();
            }
        }

        private void i_guncelle_Tapped(object sender, EventArgs e)
        {
            if (OnGuncelleClicked != null)
            {
                OnGuncelleClicked();
            }
        }
        private void i_barkod_Tapped(object sender, EventArgs e)
        {
            if (OnBarkodClicked != null)
            {
                OnBarkodClicked();
            }
        }
        private void i_baslik_Tapped(object sender, EventArgs e)
        {
            if (OnBaslikClicked != null)
            {
                OnBaslikClicked();
            }
        }



    }
}
