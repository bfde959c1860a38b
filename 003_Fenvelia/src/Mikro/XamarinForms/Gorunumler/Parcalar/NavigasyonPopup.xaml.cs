/*
 * Turns taps on the header, confirm, cancel, sort, filter and clear-text parts into parameterless
 * events, and forwards search-box typing as an event that carries the text. Properties read and
 * write the text, color, visibility or enabled state of named child views. Three of them also keep
 * a bool field in step with a view's visibility. The constructor wires every gesture after
 * InitializeComponent has created the named views.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar
{
    public partial class NavigasyonPopup : ContentView
    {
        public delegate void NavigasyonPopupHandler();
        /// <summary>
        /// Receives the entry's whole current text, not just the change.
        /// </summary>
        public delegate void NavigasyonPopupAramaHandler(String SearchString);
        public delegate void NavigasyonPopupSiralamaHandler(Int32 Index);

        /// <summary>
        /// Each event is raised only when it has at least one subscriber, and no sender is passed,
        /// so a page that needs to know the source should subscribe per instance.
        /// </summary>
        public event NavigasyonPopupHandler OnOnaylaClicked;
        public event NavigasyonPopupHandler OnVazgecClicked;
        public event NavigasyonPopupAramaHandler OnAramaTextChanged;
        public event NavigasyonPopupHandler OnFilitreleClicked;
        public event NavigasyonPopupHandler OnSiralamaClicked;

        public event NavigasyonPopupHandler OnBaslikClicked;
        public event NavigasyonPopupHandler OnMetniTemizleClicked;

        /// <summary>
        /// These starting values are not pushed to the views. The views only match them after the
        /// property setters below are called.
        /// </summary>
        Boolean AramaGoster = true;
        Boolean MetniTemizleGoster = true;

        Boolean MultiSelect = false;


        public String _BaslikText
        {
            get { return l_anabaslik.Text; }

            set
            {
                l_anabaslik.Text = value;
            }
        }

        public String _BaslikAra
        {
            get { return l_baslik_ara.Text; }

            set
            {
                l_baslik_ara.Text = value;
            }
        }

        public Color _BaslikBackgrounColor
        {
            get { return s_baslik_alani.BackgroundColor; }

            set
            {
                s_baslik_alani.BackgroundColor = value;
            }
        }




        public String _SearchString
        {
            get { return e_arama.Text; }

            set
            {
                e_arama.Text = value;
            }
        }


        /// <summary>
        /// The confirm icon is visible only in multi-select mode. Setting false hides it again.
        /// </summary>
        public Boolean _MultiSelect
        {
            get { return MultiSelect; }

            set
            {
                this.MultiSelect = value;

                if (MultiSelect)
                    i_onayla.IsVisible = true;
                else
                    i_onayla.IsVisible = false;
            }
        }


        /// <summary>
        /// Hides or shows the whole search area, not just the entry.
        /// </summary>
        public Boolean _AramaGoster
        {
            get { return AramaGoster; }

            set
            {
                AramaGoster = value;

                if (AramaGoster)
                    s_arama_alani.IsVisible = true;
                else
                    s_arama_alani.IsVisible = false;
            }
        }

        public Boolean _MetniTemizleGoster
        {
            get { return MetniTemizleGoster; }

            set
            {
                this.MetniTemizleGoster = value;

                if (this.MetniTemizleGoster)
                    i_metni_temizle.IsVisible = true;
                else
                    i_metni_temizle.IsVisible = false;
            }
        }

        /// <summary>
        /// There is no backing field here. The view's own visibility is the state.
        /// </summary>
        public Boolean _FilitrelemeGoster
        {
            get { return i_filitrele.IsVisible; }

            set
            {
                i_filitrele.IsVisible = value;
            }
        }

        /// <summary>
        /// Hiding the header area also takes its tap target away, so OnBaslikClicked cannot fire
        /// while it is hidden.
        /// </summary>
        public Boolean _BaslikAlaniGoster
        {
            get { return s_baslik_alani.IsVisible; }

            set
            {
                s_baslik_alani.IsVisible = value;
            }
        }

        /// <summary>
        /// A disabled entry takes no typing, so OnAramaTextChanged then fires only when
        /// _SearchString is set from code.
        /// </summary>
        public Boolean _AramaIsEnable
        {
            get { return e_arama.IsEnabled; }

            set
            {
                e_arama.IsEnabled = value;
            }
        }



        public NavigasyonPopup()
        {
            // This must run first. The named views used below exist only after it.
            InitializeComponent();

            {
                // Each braced block gets its own recognizer, so the name _tap can be reused. Each
                // block wires one element's tap to one handler.
                var _tap = new TapGestureRecognizer();
                _tap.Tapped += I_vazgec_GestureRecognizer_Tapped;
                i_vazgec.GestureRecognizers.Add(_tap);
            }



            {
                var _tap = new TapGestureRecognizer();
                _tap.Tapped += I_onayla_GestureRecognizer_Tapped;
                i_onayla.GestureRecognizers.Add(_tap);
            }


            {
                var _tap = new TapGestureRecognizer();
                _tap.Tapped += İ_siralama_GestureRecognizer_Tapped;
                i_siralama.GestureRecognizers.Add(_tap);
            }

            {
                var _tap = new TapGestureRecognizer();
                _tap.Tapped += İ_filitreleme_GestureRecognizer_Tapped;
                i_filitrele.GestureRecognizers.Add(_tap);
            }


            {
                var _tap = new TapGestureRecognizer();
                // The whole header area is the tap target, not only its title label.
                _tap.Tapped += İ_baslik_alani_GestureRecognizer_Tapped;
                s_baslik_alani.GestureRecognizers.Add(_tap);
            }


            {
                var _tap = new TapGestureRecognizer();
                _tap.Tapped += i_metni_temizle_GestureRecognizer_Tapped;
                i_metni_temizle.GestureRecognizers.Add(_tap);
            }

            // Setting _SearchString from code also raises this to a new value, so listeners see
            // those changes as well as typed ones.
            e_arama.TextChanged += E_arama_TextChanged;


        }

        

        /// <summary>
        /// Like the other tap handlers, this forwards the tap only when someone has subscribed.
        /// </summary>
        private void İ_baslik_alani_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (OnBaslikClicked != null)
                OnBaslikClicked();
        }

        private void İ_filitreleme_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (OnFilitreleClicked != null)
                OnFilitreleClicked();
        }

        private void İ_siralama_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (OnSiralamaClicked != null)
                OnSiralamaClicked();
        }

        /// <summary>
        /// Typing "b" after "a" sends "ab", because the entry's full text is forwarded.
        /// </summary>
        private void E_arama_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (OnAramaTextChanged != null)
                OnAramaTextChanged(e_arama.Text);
        }

        private void I_onayla_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (OnOnaylaClicked != null)
                OnOnaylaClicked();
        }

        private void I_vazgec_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (OnVazgecClicked != null)
                OnVazgecClicked();
        }

        /// <summary>
        /// Only raises the event. Clearing e_arama is left to the subscriber.
        /// </summary>
        private void i_metni_temizle_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (OnMetniTemizleClicked != null)
                OnMetniTemizleClicked();
        }
    }
}
