/*
 * Builds a popup that lists every promotion definition in AppBase._PromosyonTanimlari for one
 * document. Each row is coloured by whether the promotion is already applied to the document,
 * eligible, or neither. The constructor only stores the host page, the host AbsoluteLayout and the
 * document. Show must then run to load the XAML, wire the navigation bar, attach the popup to the
 * host and fill the list. Each row's action button carries the promotion code in CommandParameter,
 * and the click handlers read it back and raise OnPromosyonUygula or OnPromosyonKaldir for
 * subscribers to act on.
 */
using System;
using System.Linq;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class PromosyonSecimi : PopupGorunumBase
    {
        /// <summary>
        /// Document whose cari code and UygulananPromosyonlar list decide each row's colour and
        /// button; it is read only while the rows are built.
        /// </summary>
        private Evrak _evrak;
		/// <summary>
		/// Raised with the code of an already applied promotion when its İPTAL ET button is
		/// pressed.
		/// </summary>
		public delegate void PromosyonKaldirHandler(PromosyonSecimi sender, string promosyon_kodu);
        public event PromosyonKaldirHandler OnPromosyonKaldir;

		/// <summary>
		/// Raised with the code of an eligible promotion when its UYGULA button is pressed.
		/// </summary>
		public delegate void PromosyonUygulaHandler(PromosyonSecimi sender, string promosyon_kodu);
        public event PromosyonUygulaHandler OnPromosyonUygula;
        
        public PromosyonSecimi(ContentPage parent_page, AbsoluteLayout parent_view, Evrak evrak)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _evrak = evrak;
        }
        
        public void Show()
        {
            // InitializeComponent runs here rather than in the constructor, so v_navigasyon,
            // s_hersey and s_liste exist only once Show has been called.
            InitializeComponent();

            v_navigasyon._BaslikText = "Promosyonlar";
            v_navigasyon._MultiSelect = false;
            v_navigasyon._FilitrelemeGoster = false;
            v_navigasyon._AramaGoster = false;
            v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;

            // Proportional bounds centre the content panel s_hersey at 98% of the host's width and
            // height, while the popup itself is added over the whole host.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Xamarin.Forms.Rectangle(0.5, 0.5, 0.98, 0.98));
            AbsoluteLayout.SetLayoutFlags(s_hersey, Xamarin.Forms.AbsoluteLayoutFlags.All);
            _parent_view.Children.Add(this, new Xamarin.Forms.Rectangle(0, 0, 1, 1), Xamarin.Forms.AbsoluteLayoutFlags.All);

            // Rows are built only after the popup is attached to the host.
            ListeOlustur();

        }

        private void V_navigasyon_OnOnaylaClicked()
        {
        }
        private void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        /// <summary>
        /// For each definition, appends to s_liste an optional group header, then a coloured row
        /// holding code, name, at most one action button (UYGULA and İPTAL ET exclude each other)
        /// and an optional target message, then a 2-unit separator.
        /// </summary>
        private void ListeOlustur()
        {
            // Called once before the loop, which then reads promosyon_uygun and
            // promosyon_hedef_uygun from each definition.
            Promosyon.PromosyonTanimiParametreSqlite.PromosyonUygunlukKontoluYap(_evrak);
            // Holds the previous group; a header is added whenever the group changes, so headers
            // follow list order: groups A, A, B, A yield headers A, B, A.
            string tmp_kod= "-----";

            foreach (Promosyon.PromosyonTanimi p in AppBase._PromosyonTanimlari)
            {
                // Stores on the definition the value GetHalKomYuzdesi returns for the document's
                // cari code; it is set again before the target message is built.
                p.HedefToplamMinimumMiktarCari = CariHesaplar.CariSqlite.GetHalKomYuzdesi(_evrak.cari.cari_kod);

                // tamam is true when this promotion's code is already in the document's
                // UygulananPromosyonlar.
                bool tamam = false;
                foreach (string s in _evrak.UygulananPromosyonlar)
                {
                    if (s == p.promosyon_kodu)
                    {
                        tamam = true;
                        break;
                    }
                }


                if (tmp_kod != p.promosyon_grubu)
                {
                    tmp_kod = p.promosyon_grubu;
                    Label l_grup = new Label
                    {
                        Text = tmp_kod,
                        TextColor = Color.FromHex("#e2e2e2"),
                        BackgroundColor = Color.FromHex("#4b2300"),
                        VerticalOptions = LayoutOptions.Start,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        HorizontalTextAlignment = TextAlignment.Center,
                        VerticalTextAlignment = TextAlignment.Center,
                        FontSize = 16,
                    };

                    s_liste.Children.Add(l_grup);
                }


                StackLayout s_dikey_s = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    BackgroundColor =   tamam? Color.FromHex("#afff97"): (p.promosyon_uygun ? Color.FromHex("#fffb97") : Color.FromHex("#ff9797")),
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


                Label l_stok_kod = new Label
                {
                    Text = p.promosyon_kodu,
                    TextColor = Color.FromHex("#202020"),
                    FontSize = 12,
                    HorizontalTextAlignment = TextAlignment.Start,
                };

                Label l_stok_isim = new Label
                {
                    Text = p.promosyon_adi,
                    TextColor = Color.FromHex("#202020"),
                    FontSize = 16,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Start,
                };

                s_labels.Children.Add(l_stok_kod);
                s_labels.Children.Add(l_stok_isim);


                // An eligible, not yet applied promotion gets UYGULA only if no promotion of the
                // same group is already applied; with X applied and Y eligible in X's group, Y's
                // row shows no button.
                if(p.promosyon_uygun && !tamam)
                {
                    bool sart = false;
                    foreach (string s in _evrak.UygulananPromosyonlar)
                    {
                        foreach (Promosyon.PromosyonTanimi tt in AppBase._PromosyonTanimlari)
                        {
                            if (s == tt.promosyon_kodu && tt.promosyon_grubu == p.promosyon_grubu)
                            {
                                sart = true;
                                break;
                            }
                            if (sart)
                                break;
                        }
                    }


                    if (!sart)
                    {
                        Button b_uygula = new Button
                        {
                            Text = "UYGULA",
                            FontSize = 16,
                            FontAttributes = FontAttributes.Bold,
                            CommandParameter = p.promosyon_kodu
                        };


                        b_uygula.Clicked += B_uygula_Clicked;
                        s_labels.Children.Add(b_uygula);

                    }

                }
                // The target message appears only when both HedefUygula and promosyon_hedef_uygun
                // hold; both cari values are refreshed before GetHedefMesaji is read.
                if (p.HedefUygula && p.promosyon_hedef_uygun)
                {
                    Label l_hedef_unvan = new Label
                    {
                        TextColor = Color.FromHex("#202020"),
                        FontSize = 16,
                        FontAttributes = FontAttributes.Bold,
                        HorizontalTextAlignment = TextAlignment.Start,
                    };

                    p.HedefToplamMinimumMiktarCari = CariHesaplar.CariSqlite.GetHalKomYuzdesi(_evrak.cari.cari_kod);
                    p.HedefBedelsizUrunMiktarCari = CariHesaplar.CariSqlite.GetPosOngorulenPesinatYuzdesi(_evrak.cari.cari_kod);
                    l_hedef_unvan.Text = p.GetHedefMesaji;

                    s_labels.Children.Add(l_hedef_unvan);
                }

                // Applied promotions get İPTAL ET instead, whose handler raises OnPromosyonKaldir.
                if (tamam){
                        Button b_uygula = new Button
                        {
                            Text = "İPTAL ET",
                            FontSize = 16,
                            FontAttributes = FontAttributes.Bold,
                            CommandParameter = p.promosyon_kodu
                        };


                        b_uygula.Clicked += B_uygula_kaldir_Clicked;
                        s_labels.Children.Add(b_uygula);

                    }
                        s_dikey_s.Children.Add(s_labels);
                        s_liste.Children.Add(s_dikey_s);

                BoxView b1 = new BoxView();
                b1.HorizontalOptions = LayoutOptions.FillAndExpand;
                b1.HeightRequest = 2;
                b1.BackgroundColor = Color.DarkGray;
                s_liste.Children.Add(b1);
            }

        }

        private void B_uygula_kaldir_Clicked(object sender, EventArgs e)
        {
            // Both click handlers log the code from CommandParameter and raise their event; the
            // rows are not rebuilt here.
            System.Console.WriteLine("UYGULANACAK PROMOSYON : " + ((Button)sender).CommandParameter.ToString());
            OnPromosyonKaldir(this, (((Button)sender).CommandParameter.ToString()));
        }

        private void B_uygula_Clicked(object sender, EventArgs e)
        {
            System.Console.WriteLine("UYGULANACAK PROMOSYON : "+((Button)sender).CommandParameter.ToString());
            OnPromosyonUygula(this, (((Button)sender).CommandParameter.ToString()));
        }

        /// <summary>
        /// Disposes Popup if set and clears the reference.
        /// </summary>
        void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();

            Popup = null;
            GC.Collect();
        }

    }
}
