/*
 * Shows a title, a value and two icons, and passes the user's taps and drags on to whoever
 * subscribes. Each public property reads or writes a property of a named XAML element directly, so
 * the element is the only place the value is kept. The constructor attaches a tap recognizer to
 * each of three elements and one shared pan recognizer to all three. Each handler raises its
 * matching event only if it has a subscriber.
 */
using FFImageLoading.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar
{
    public partial class DetayGorunumSag : ContentView
    {
        /// <summary>
        /// No arguments are passed, so subscribers of the three tap events learn only which event
        /// fired, not the sender or tap details.
        /// </summary>
        public delegate void DetayViewHandler();
        public event DetayViewHandler OnTapped;
        public event DetayViewHandler OnDetayAcTapped;
        public event DetayViewHandler OnDetayDuzenleTapped;
        /// <summary>
        /// Unlike the tap events, OnPan passes through the original sender and PanUpdatedEventArgs,
        /// so subscribers can read the gesture status and totals.
        /// </summary>
        public event EventHandler<PanUpdatedEventArgs> OnPan;
        public string _BaslikText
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
        
        /// <summary>
        /// This sets a layout request, not the rendered width; the getter returns the requested
        /// value (-1 in Xamarin.Forms when unset).
        /// </summary>
        public double _DegerWith
        {
            get
            {
                return l_deger.WidthRequest;
            }
            set
            {
                l_deger.WidthRequest = value;
            }
        }

        public string _Deger
        {
            get
            {
                return l_deger.Text;
            }
            set
            {
                l_deger.Text = value;
            }
        }

        /// <summary>
        /// A hidden element receives no taps, so OnDetayAcTapped cannot fire from that icon while
        /// this is false.
        /// </summary>
        public bool _IsDetayAcVisible
        {
            get
            {
                return i_detayac.IsVisible;
            }
            set
            {
                i_detayac.IsVisible = value;
            }
        }

        public bool _IsDetayDuzenleVisible
        {
            get
            {
                return i_detayduzenle.IsVisible;
            }
            set
            {
                i_detayduzenle.IsVisible = value;
            }
        }
        public DetayGorunumSag()
        {
            // Must run first: the named elements that the recognizers attach to are created here.
            InitializeComponent();
            TapGestureRecognizer button_tgr = new TapGestureRecognizer();
            button_tgr.Tapped += s_butun_Tapped;
            s_butun.GestureRecognizers.Add(button_tgr);

            TapGestureRecognizer button_tgr_detayac = new TapGestureRecognizer();
            button_tgr_detayac.Tapped += i_detay_ac_Tapped;
            i_detayac.GestureRecognizers.Add(button_tgr_detayac);

            TapGestureRecognizer button_tgr_detayduzenle = new TapGestureRecognizer();
            button_tgr_detayduzenle.Tapped += i_detay_duzenle_Tapped;
            i_detayduzenle.GestureRecognizers.Add(button_tgr_detayduzenle);

            // A single recognizer instance is added to all three elements, so a drag on any of
            // them goes to the same handler and OnPan.
            PanGestureRecognizer panGesture = new PanGestureRecognizer();
            panGesture.PanUpdated += Pan_GestureRecognizer_PanUpdated;
            s_butun.GestureRecognizers.Add(panGesture);
            i_detayac.GestureRecognizers.Add(panGesture);
            i_detayduzenle.GestureRecognizers.Add(panGesture);

        }

        /// <summary>
        /// The null check means a pan with no subscriber is silently ignored.
        /// </summary>
        void Pan_GestureRecognizer_PanUpdated(object sender, PanUpdatedEventArgs e)
        {
            if (OnPan != null)
            {
                OnPan(sender, e);
            }
        }
        
        /// <summary>
        /// The sender and arguments are dropped before OnTapped is raised.
        /// </summary>
        private void s_butun_Tapped(object sender, EventArgs e)
        {
            if (OnTapped != null)
            {
                OnTapped();
            }
        }

        private void i_detay_ac_Tapped(object sender, EventArgs e)
        {
            if (OnDetayAcTapped != null)
            {
                OnDetayAcTapped();
            }
        }

        private void i_detay_duzenle_Tapped(object sender, EventArgs e)
        {
            if (OnDetayDuzenleTapped != null)
            {
                OnDetayDuzenleTapped();
            }
        }
    }
}
