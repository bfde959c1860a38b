/*
 * Shows a popup in which the user splits a fixed total quantity among a set of stock codes using
 * plus and minus buttons, then returns the codes, names and chosen quantities together with a
 * promotion code. The constructor only stores its inputs. Show loads the XAML, configures the
 * navigation bar from GenelListSecimiSettings, attaches the popup, builds one GenelListMiktar per
 * stock code with quantity 0 and draws the rows. Each plus or minus click changes an entry in
 * _liste, after which EkranGuncelle rewrites the total and remaining labels and StoklariOlustur
 * rebuilds every row from _liste. Confirming raises OnPromosyonStokSecimiSelected with that same
 * collection.
 */
using System;
using System.Linq;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class PromosyonStokSecimi : PopupGorunumBase
    {
        /// <summary>
        /// liste is the same collection the popup edits, passed directly rather than copied.
        /// </summary>
        public delegate void PromosyonStokSecimiHandler(PromosyonStokSecimi sender, string promosyon_kodu, CustomObservableCollection<GenelListMiktar> liste);

        public event PromosyonStokSecimiHandler OnPromosyonStokSecimiSelected;

        /// <summary>
        /// One entry per code in _stoklar, in that order; Miktar is the only field the buttons
        /// change.
        /// </summary>
        private CustomObservableCollection<GenelListMiktar> _liste;
        private GenelListSecimiSettings _settings;

        private string _promosyon_kodu;
        /// <summary>
        /// Upper bound for the sum of all Miktar values; the remaining amount is this total minus
        /// that sum.
        /// </summary>
        private double _toplam_miktar;
        private string[] _stoklar;
        
        public PromosyonStokSecimi(ContentPage parent_page, AbsoluteLayout parent_view, GenelListSecimiSettings settings,
            string promosyon_kodu, string[] stoklar, double toplam_miktar)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _promosyon_kodu = promosyon_kodu;
            _toplam_miktar = toplam_miktar;
            _stoklar = stoklar;
            _settings = settings;
        }
        
        public void Show()
        {
            InitializeComponent();

            // An empty BaslikOzel falls back to the generic resource title.
            if (_settings.BaslikOzel != "")
            {
                v_navigasyon._BaslikText = _settings.BaslikOzel;
            }
            else
            {
                v_navigasyon._BaslikText = AppResource.genel_aciklama;
            }

            v_navigasyon._SearchString = _settings.SearchString;
            v_navigasyon._MultiSelect = true;

            v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;

            // The search bar is only switched off here; when AramaGoster is true, the navigation
            // part keeps its own setting.
            if (!_settings.AramaGoster)
            {
                v_navigasyon._AramaGoster = false;
            }

            // Settings give percentages, so 90 and 80 become proportional 0.9 and 0.8 of the host,
            // centred.
            AbsoluteLayout.SetLayoutBounds(s_hersey,
                new Xamarin.Forms.Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100d, _settings.YukseklikYuzdesi / 100d));

            AbsoluteLayout.SetLayoutFlags(s_hersey, Xamarin.Forms.AbsoluteLayoutFlags.All);

            _parent_view.Children.Add(this,
                new Xamarin.Forms.Rectangle(0, 0, 1, 1),
                Xamarin.Forms.AbsoluteLayoutFlags.All);

            // A fresh list is built on each Show, with every quantity at 0 and the name taken from
            // the retail stock record for the code.
            _liste = new CustomObservableCollection<GenelListMiktar>();

            foreach (string s in _stoklar)
            {
                GenelListMiktar a = new GenelListMiktar();
                a.Kod = s;
                a.isim = Stoklar.StokSqlite.GetStok(s, enum_toptan_perakende.perakende).sto_isim;
                a.Miktar = 0;

                _liste.Add(a);
            }

            StoklariOlustur();
            EkranGuncelle();
        }

        void StoklariOlustur()
        {
            // Clears s_liste first, since every click rebuilds all rows from _liste.
            s_liste.Children.Clear();

            foreach (GenelListMiktar sto in _liste)
            {
                StackLayout s_dikey = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    BackgroundColor = Color.Transparent,
                    Padding = new Thickness(0),
                    Spacing = 0,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill,
                };

                StackLayout s_labels = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    BackgroundColor = Color.Transparent,
                    Padding = new Thickness(5, 10, 5, 10),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };

                Label l_fiyat_kod = new Label
                {
                    Text = sto.Kod,
                    TextColor = Color.FromHex("#202020"),
                    FontSize = 12,
                    HorizontalTextAlignment = TextAlignment.Start,
                };

                Label l_fiyat_deger = new Label
                {
                    Text = sto.isim,
                    TextColor = Color.FromHex("#202020"),
                    FontSize = 16,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Start,
                };

                // The quantity label shows Miktar at build time and changes only through a
                // rebuild.
                Label l_miktar = new Label
                {
                    Text = AppResource.genel_miktar + " : " + sto.Miktar.ToString(),
                    TextColor = Color.FromHex("#202020"),
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Start,
                };

                StackLayout s_labels2 = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    BackgroundColor = Color.Transparent,
                    Padding = new Thickness(5, 10, 5, 10),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };

                // Both buttons carry the stock code in CommandParameter so the shared handlers can
                // find the matching entry.
                Button B_eksi = new Button
                {
                    Text = "-",
                    FontSize = 16,
                    FontAttributes = FontAttributes.Bold,
                    Style = Application.Current.Resources["buttonStyle"] as Style,
                    CommandParameter = sto.Kod
                };
                B_eksi.Clicked += B_eksi_Clicked;

                Button B_arti = new Button
                {
                    Text = "+",
                    FontSize = 16,
                    FontAttributes = FontAttributes.Bold,
                    Style = Application.Current.Resources["buttonStyle"] as Style,
                    CommandParameter = sto.Kod
                };
                B_arti.Clicked += B_arti_Clicked;


                s_labels.Children.Add(l_fiyat_kod);
                s_labels.Children.Add(l_fiyat_deger);
                s_labels.Children.Add(l_miktar);

              

                s_labels2.Children.Add(B_eksi);
                s_labels2.Children.Add(B_arti);

                s_dikey.Children.Add(s_labels);
                s_dikey.Children.Add(s_labels2);
               

                s_liste.Children.Add(s_dikey);

                BoxView b1 = new BoxView();
                b1.HorizontalOptions = LayoutOptions.FillAndExpand;
                b1.HeightRequest = 2;
                b1.BackgroundColor = Color.DarkGray;
                s_liste.Children.Add(b1);
            }

        }

        /// <summary>
        /// Adds 1 only while the remaining amount is at least 1, so the sum never exceeds the
        /// total. With total 3 and quantities 2 and 1, remaining is 0 and the click is ignored;
        /// with total 2.5 and one quantity of 2, remaining 0.5 also blocks it.
        /// </summary>
        private void B_arti_Clicked(object sender, EventArgs e)
        {
            double kalan_miktar = _toplam_miktar;
            foreach (GenelListMiktar sto in _liste)
            {
                kalan_miktar -= sto.Miktar;
            }

            if(kalan_miktar >= 1)
            {
                foreach (GenelListMiktar sto in _liste)
                {
                    if (sto.Kod == (((Button)sender).CommandParameter.ToString()))
                    {
                        sto.Miktar++;
                        // Labels are updated first, then rows are rebuilt, so both show the new
                        // quantity.
                        EkranGuncelle();
                        StoklariOlustur();
                    }
                }
            }
        }

        private void B_eksi_Clicked(object sender, EventArgs e)
        {
            foreach (GenelListMiktar sto in _liste)
            {
                if (sto.Kod == (((Button)sender).CommandParameter.ToString()))
                {
                    // Quantities never go below 0; a minus on a row at 0 does nothing.
                    if (sto.Miktar >= 1)
                    {
                        sto.Miktar--;
                        EkranGuncelle();
                        StoklariOlustur();
                    }
                }
            }
        }

        /// <summary>
        /// Remaining is recomputed from scratch on each call: a total of 5 with quantities 2 and 1
        /// shows remaining 2.
        /// </summary>
        private void EkranGuncelle()
        {
            double kalan_miktar = _toplam_miktar;
            foreach (GenelListMiktar sto in _liste)
            {
                kalan_miktar -= sto.Miktar;
            }

            l_toplam_miktar.Text = AppResource.evrakgirisi_toplam_miktar+" : "+_toplam_miktar.ToString();
            l_kalan_miktar.Text = AppResource.evrakgirisi_kalan_miktar + " : " + kalan_miktar.ToString();
        }

        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        /// <summary>
        /// Raises the event only when a handler is attached and leaves the popup open; confirming
        /// is allowed with any remaining amount, including the whole total.
        /// </summary>
        private void V_navigasyon_OnOnaylaClicked()
        {
            if (OnPromosyonStokSecimiSelected != null)
            {
                OnPromosyonStokSecimiSelected(this, _promosyon_kodu, _liste);
            }
        }

    }
}
