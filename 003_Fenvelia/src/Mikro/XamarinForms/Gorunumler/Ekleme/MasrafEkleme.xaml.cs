/*
 * Shows an expense entry form as a popup over a parent AbsoluteLayout, lets the user edit one
 * expense object, and passes it to OnMasrafEkle subscribers once the add button's checks pass. The
 * constructor only stores its arguments. Show must run next: it calls InitializeComponent, builds
 * the two-column grid and creates the label and picker fields that EkranGuncelle writes to.
 * Tapping the code, amount or description cell opens a nested popup inside anayapi and keeps it in
 * the inherited Popup field. That popup's result handler writes into _masraf, refreshes the labels
 * and disposes the popup. The two pickers write straight into _masraf whenever their selection
 * changes.
 */
using Acr.UserDialogs;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    public partial class MasrafEkleme : Parcalar.PopupGorunumBase
    {
        /// <summary>
        /// Navigation bar title. Show treats only the empty string as "no title" and then falls
        /// back to a resource text.
        /// </summary>
        string _Baslik;

        /// <summary>
        /// The expense being edited. Every input handler writes into this object, and
        /// B_ekle_Clicked raises OnMasrafEkle with this same reference.
        /// </summary>
        Fenvelia.Mikro.Masraflar.Masraf _masraf;

        /// <summary>
        /// Value cells and pickers are created inside Show, so they stay null until Show has run.
        /// EkranGuncelle and the picker handlers need them to exist.
        /// </summary>
        Label l_masrafkodu;
        Label l_tutar;
        Label l_aciklama;
        Picker p_kdv_dahil_haric;
        Picker p_kdv_orani;
        Button b_ekle;

        /// <summary>
        /// Signature for the add event: the sending form and the expense that passed validation.
        /// </summary>
        public delegate void MasrafEklemeHandler(MasrafEkleme sender, Masraflar.Masraf masraf);
        /// <summary>
        /// Raised only by B_ekle_Clicked after its checks. That method does not hide the form, so
        /// closing it is left to the subscriber or the cancel button.
        /// </summary>
        public event MasrafEklemeHandler OnMasrafEkle;

        /// <summary>
        /// Builds no controls, so the view is empty and not attached to any layout until Show is
        /// called. _parent_page and _parent_view are inherited fields that Show, the nested popups
        /// and HataGoster use later.
        /// </summary>
        public MasrafEkleme(ContentPage parent_page, AbsoluteLayout parent_view, string Baslik, Masraflar.Masraf Masraf)
        {
            this._parent_page = parent_page;
            this._parent_view = parent_view;

            this._Baslik = Baslik;
            this._masraf = Masraf;
        }

        public void Show()
        {
            // Loads the XAML part, which supplies v_navigasyon, s_hersey and anayapi used below.
            InitializeComponent();

            // Only "" falls back to the resource text. Any other value, null included, is passed
            // to the navigation bar as given.
            if (_Baslik != "")
                v_navigasyon._BaslikText = _Baslik;
            else
                v_navigasyon._BaslikText = AppResource.evrakgirisi_tahsilat_girisi;

            // Turns off multi-select, filtering and the search box in the navigation bar.
            v_navigasyon._MultiSelect = false;
            v_navigasyon._FilitrelemeGoster = false;
            v_navigasyon._AramaGoster = false;

            // Cancel hides this view through _Hide. The title handler is subscribed but has an
            // empty body.
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnBaslikClicked += V_navigasyon_OnBaslikClicked;

            // The grid goes inside this ScrollView, so the rows can scroll when the popup is
            // shorter than the grid.
            ScrollView sv_ana = new ScrollView()
            {
                Padding = new Thickness(0),

                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // RowSpacing 1 leaves a one-unit gap between rows, so the alternating backgrounds read
            // as separate bands.
            Grid g_mikro = new Grid()
            {
                ColumnSpacing = 0,
                RowSpacing = 1,
                Margin = new Thickness(0)
            };
            g_mikro.RowDefinitions = new RowDefinitionCollection();
            g_mikro.ColumnDefinitions = new ColumnDefinitionCollection();
            //satır baslık,satır
            g_mikro.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(140, GridUnitType.Absolute) });
            // Column 0 is fixed at 140 units for the captions; column 1 takes all the remaining
            // width for values and pickers.
            g_mikro.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            // grid_row_counter is the row index for the next caption/value pair and is incremented
            // after each section. item_rengi flips after each section. Row 0 (false) uses colours
            // 1/2, row 1 uses 3/4, row 2 uses 1/2, and so on. With these values only the
            // background alternates, between F0F0F0 and E9E9E9, because colours 1 and 3 are equal.
            int grid_row_counter = 0;
            bool item_rengi = false;

            // Every row gets this fixed 50-unit height, so the six rows built below take 300 units
            // plus the row spacing.
            GridLength satir_yuksekligi = new GridLength(50, GridUnitType.Absolute);

            TextAlignment horizontal_sag = TextAlignment.End;
            TextAlignment vertical_orta = TextAlignment.Center;

            double fontsize = 14;

            Thickness padding_sifir = new Thickness(0, 0, 0, 0);

            FontAttributes FontBaslik = FontAttributes.Italic;
            FontAttributes FontNormal = FontAttributes.Bold;

            Color baslikcolor1 = Color.FromHex("#101010");
            Color baslikcolor2 = Color.FromHex("#F0F0F0");

            Color baslikcolor3 = Color.FromHex("#101010");
            Color baslikcolor4 = Color.FromHex("#E9E9E9");

            Color itemcolor1 = Color.FromHex("#005d8d");
            Color itemcolor2 = Color.FromHex("#F0F0F0");

            Color itemcolor3 = Color.FromHex("#005d8d");
            Color itemcolor4 = Color.FromHex("#E9E9E9");

            TextAlignment pos_left = TextAlignment.Start;
            TextAlignment pos_center = TextAlignment.Center;

            //Masraf Kodu

            g_mikro.RowDefinitions.Add(new RowDefinition() { Height = satir_yuksekligi });

            // Declared here but assigned only after the grid is finished, just before the layout
            // bounds are set.
            double goster_ekran_yuzde;
            double goster_arti_yuzde;

            // Captions are InputTransparent and have no recognizers. Only the value cells in
            // column 1 react to taps.
            Label l_masrafkodubaslik = new Label()
            {
                InputTransparent = true,
                Margin = padding_sifir,
                Text = AppResource.evrakgirisi_masraf_kodu + " : ",
                HorizontalTextAlignment = horizontal_sag,
                VerticalTextAlignment = vertical_orta,
                FontSize = fontsize,
                FontAttributes = FontBaslik
            };
            if (item_rengi)
            {
                l_masrafkodubaslik.TextColor = baslikcolor3;
                l_masrafkodubaslik.BackgroundColor = baslikcolor4;
            }
            else
            {
                l_masrafkodubaslik.TextColor = baslikcolor1;
                l_masrafkodubaslik.BackgroundColor = baslikcolor2;
            }
            Grid.SetRow(l_masrafkodubaslik, grid_row_counter);
            Grid.SetColumn(l_masrafkodubaslik, 0);
            g_mikro.Children.Add(l_masrafkodubaslik);
            // Shows _masraf.his_kod. Its tap opens the expense list selection.
            l_masrafkodu = new Label()
            {
                Margin = padding_sifir,
                HorizontalTextAlignment = pos_left,
                VerticalTextAlignment = vertical_orta,
                FontSize = fontsize,
                FontAttributes = FontNormal
            };
            if (item_rengi)
            {
                l_masrafkodu.TextColor = itemcolor3;
                l_masrafkodu.BackgroundColor = itemcolor4;
            }
            else
            {
                l_masrafkodu.TextColor = itemcolor1;
                l_masrafkodu.BackgroundColor = itemcolor2;
            }
            TapGestureRecognizer l_masrafkodu_tgr = new TapGestureRecognizer();
            l_masrafkodu_tgr.Tapped += MasrafKodu_Tapped;
            l_masrafkodu.GestureRecognizers.Add(l_masrafkodu_tgr);
            Grid.SetRow(l_masrafkodu, grid_row_counter);
            Grid.SetColumn(l_masrafkodu, 1);
            g_mikro.Children.Add(l_masrafkodu);
            // Flips the colour set for the next section; every section ends with this toggle and
            // an increment of the row counter.
            if (item_rengi)
                item_rengi = false;
            else
                item_rengi = true;
            grid_row_counter++;

            //Masraf Tutari

            g_mikro.RowDefinitions.Add(new RowDefinition() { Height = satir_yuksekligi });

            Label l_tutarbaslik = new Label()
            {
                InputTransparent = true,
                Margin = padding_sifir,
                Text = AppResource.genel_tutar + " : ",
                HorizontalTextAlignment = horizontal_sag,
                VerticalTextAlignment = vertical_orta,
                FontSize = fontsize,
                FontAttributes = FontBaslik
            };
            if (item_rengi)
            {
                l_tutarbaslik.TextColor = baslikcolor3;
                l_tutarbaslik.BackgroundColor = baslikcolor4;
            }
            else
            {
                l_tutarbaslik.TextColor = baslikcolor1;
                l_tutarbaslik.BackgroundColor = baslikcolor2;
            }
            Grid.SetRow(l_tutarbaslik, grid_row_counter);
            Grid.SetColumn(l_tutarbaslik, 0);
            g_mikro.Children.Add(l_tutarbaslik);
            // The amount is right-aligned with a fixed orange text colour, so only its background
            // follows the row alternation.
            l_tutar = new Label()
            {
                Margin = padding_sifir,
                HorizontalTextAlignment = horizontal_sag,
                VerticalTextAlignment = pos_center,
                FontSize = 16,
                TextColor = Color.FromHex("#ff7800"),
                FontAttributes = FontNormal
            };
            if (item_rengi)
            {
                l_tutar.BackgroundColor = itemcolor4;
            }
            else
            {
                l_tutar.BackgroundColor = itemcolor2;
            }
            TapGestureRecognizer l_masraftutari_tgr = new TapGestureRecognizer();
            l_masraftutari_tgr.Tapped += Tutar_Tapped;
            l_tutar.GestureRecognizers.Add(l_masraftutari_tgr);
            Grid.SetRow(l_tutar, grid_row_counter);
            Grid.SetColumn(l_tutar, 1);
            g_mikro.Children.Add(l_tutar);
            if (item_rengi)
                item_rengi = false;
            else
                item_rengi = true;
            grid_row_counter++;

            //Masraf KDV Dahil/Haric

            g_mikro.RowDefinitions.Add(new RowDefinition() { Height = satir_yuksekligi });

            Label l_kdvdahilbaslik = new Label()
            {
                InputTransparent = true,
                Margin = padding_sifir,
                Text = AppResource.genel_kdv + " : ",
                HorizontalTextAlignment = horizontal_sag,
                VerticalTextAlignment = vertical_orta,
                FontSize = fontsize,
                FontAttributes = FontBaslik
            };
            if (item_rengi)
            {
                l_kdvdahilbaslik.TextColor = baslikcolor3;
                l_kdvdahilbaslik.BackgroundColor = baslikcolor4;
            }
            else
            {
                l_kdvdahilbaslik.TextColor = baslikcolor1;
                l_kdvdahilbaslik.BackgroundColor = baslikcolor2;
            }
            Grid.SetRow(l_kdvdahilbaslik, grid_row_counter);
            Grid.SetColumn(l_kdvdahilbaslik, 0);
            g_mikro.Children.Add(l_kdvdahilbaslik);
            // Picker index 0 means KDV included (kdvdahil true) and index 1 means excluded.
            // P_kdv_dahil_haric_SelectedIndexChanged maps the indexes back the same way.
            p_kdv_dahil_haric = new Picker()
            {
                Margin = padding_sifir
            };
            if (item_rengi)
            {
                p_kdv_dahil_haric.TextColor = itemcolor3;
                p_kdv_dahil_haric.BackgroundColor = itemcolor4;
            }
            else
            {
                p_kdv_dahil_haric.TextColor = itemcolor1;
                p_kdv_dahil_haric.BackgroundColor = itemcolor2;
            }
            List<string> list_kdvdahilharic = new List<string>();
            list_kdvdahilharic.Add(AppResource.genel_dahil);
            list_kdvdahilharic.Add(AppResource.genel_haric);
            p_kdv_dahil_haric.ItemsSource = list_kdvdahilharic;
            // The initial selection is set before the handler is attached on the next line, so
            // loading the current value does not run P_kdv_dahil_haric_SelectedIndexChanged.
            if (_masraf.kdvdahil)
                p_kdv_dahil_haric.SelectedIndex = 0;
            else
                p_kdv_dahil_haric.SelectedIndex = 1;
            p_kdv_dahil_haric.SelectedIndexChanged += P_kdv_dahil_haric_SelectedIndexChanged;
            Grid.SetRow(p_kdv_dahil_haric, grid_row_counter);
            Grid.SetColumn(p_kdv_dahil_haric, 1);
            g_mikro.Children.Add(p_kdv_dahil_haric);
            if (item_rengi)
                item_rengi = false;
            else
                item_rengi = true;
            grid_row_counter++;

            //Masraf KDV Oranı

            g_mikro.RowDefinitions.Add(new RowDefinition() { Height = satir_yuksekligi });

            Label l_kdvorani = new Label()
            {
                InputTransparent = true,
                Margin = padding_sifir,
                Text = AppResource.genel_kdv_orani + " : ",
                HorizontalTextAlignment = horizontal_sag,
                VerticalTextAlignment = vertical_orta,
                FontSize = fontsize,
                FontAttributes = FontBaslik
            };
            if (item_rengi)
            {
                l_kdvorani.TextColor = baslikcolor3;
                l_kdvorani.BackgroundColor = baslikcolor4;
            }
            else
            {
                l_kdvorani.TextColor = baslikcolor1;
                l_kdvorani.BackgroundColor = baslikcolor2;
            }
            Grid.SetRow(l_kdvorani, grid_row_counter);
            Grid.SetColumn(l_kdvorani, 0);
            g_mikro.Children.Add(l_kdvorani);
            p_kdv_orani = new Picker()
            {
                Margin = padding_sifir
            };
            if (item_rengi)
            {
                p_kdv_orani.TextColor = itemcolor3;
                p_kdv_orani.BackgroundColor = itemcolor4;
            }
            else
            {
                p_kdv_orani.TextColor = itemcolor1;
                p_kdv_orani.BackgroundColor = itemcolor2;
            }
            // Items follow the order of AppBase._vergitanimlari, so vergi_pntr acts as an index
            // into that list. For example, vergi_pntr 2 selects the third tax definition.
            List<string> kdv_list = new List<string>();
            foreach (Vergiler.VergiTanimi vergitanim in AppBase._vergitanimlari)
            {
                kdv_list.Add(vergitanim.UzunAdi);
            }
            p_kdv_orani.ItemsSource = kdv_list;
            // As with the other picker, the stored index is applied before SelectedIndexChanged is
            // subscribed.
            p_kdv_orani.SelectedIndex = _masraf.vergi_pntr;
            p_kdv_orani.SelectedIndexChanged += P_kdv_orani_SelectedIndexChanged;
            Grid.SetRow(p_kdv_orani, grid_row_counter);
            Grid.SetColumn(p_kdv_orani, 1);
            g_mikro.Children.Add(p_kdv_orani);
            if (item_rengi)
                item_rengi = false;
            else
                item_rengi = true;
            grid_row_counter++;

            //Masraf Aciklama

            g_mikro.RowDefinitions.Add(new RowDefinition() { Height = satir_yuksekligi });

            Label l_aciklamabaslik = new Label()
            {
                InputTransparent = true,
                Margin = padding_sifir,
                Text = AppResource.genel_aciklama + " : ",
                HorizontalTextAlignment = horizontal_sag,
                VerticalTextAlignment = vertical_orta,
                FontSize = fontsize,
                FontAttributes = FontBaslik
            };
            if (item_rengi)
            {
                l_aciklamabaslik.TextColor = baslikcolor3;
                l_aciklamabaslik.BackgroundColor = baslikcolor4;
            }
            else
            {
                l_aciklamabaslik.TextColor = baslikcolor1;
                l_aciklamabaslik.BackgroundColor = baslikcolor2;
            }
            Grid.SetRow(l_aciklamabaslik, grid_row_counter);
            Grid.SetColumn(l_aciklamabaslik, 0);
            g_mikro.Children.Add(l_aciklamabaslik);

            // Shows _masraf.aciklama. Its tap opens a text input popup.
            l_aciklama = new Label()
            {
                Margin = padding_sifir,
                HorizontalTextAlignment = pos_left,
                VerticalTextAlignment = vertical_orta,
                FontSize = fontsize,
                FontAttributes = FontNormal
            };
            if (item_rengi)
            {
                l_aciklama.TextColor = itemcolor3;
                l_aciklama.BackgroundColor = itemcolor4;
            }
            else
            {
                l_aciklama.TextColor = itemcolor1;
                l_aciklama.BackgroundColor = itemcolor2;
            }
            TapGestureRecognizer l_aciklama_tgr = new TapGestureRecognizer();
            l_aciklama_tgr.Tapped += Aciklama_Tapped;
            l_aciklama.GestureRecognizers.Add(l_aciklama_tgr);
            Grid.SetRow(l_aciklama, grid_row_counter);
            Grid.SetColumn(l_aciklama, 1);
            g_mikro.Children.Add(l_aciklama);
            if (item_rengi)
                item_rengi = false;
            else
                item_rengi = true;
            grid_row_counter++;

            //Bos

            g_mikro.RowDefinitions.Add(new RowDefinition() { Height = satir_yuksekligi });
            // Filler label in column 0 of the last row. The add button goes into the same row
            // spanning both columns and is added after it.
            Label btn_bos = new Label()
            {
                InputTransparent = true,
                Margin = padding_sifir,
                Text = "",
                HorizontalTextAlignment = horizontal_sag,
                VerticalTextAlignment = vertical_orta,
                FontSize = fontsize,
                FontAttributes = FontBaslik
            };
            if (item_rengi)
            {
                btn_bos.TextColor = baslikcolor3;
                btn_bos.BackgroundColor = baslikcolor4;
            }
            else
            {
                btn_bos.TextColor = baslikcolor1;
                btn_bos.BackgroundColor = baslikcolor2;
            }
            Grid.SetRow(btn_bos, grid_row_counter);
            Grid.SetColumn(btn_bos, 0);
            g_mikro.Children.Add(btn_bos);

            //Ekle

            b_ekle = new Button()
            {
                Margin = new Thickness(0, 2, 0, 2),
                Text = AppResource.evrakgirisi_masraf_ekle,
                Style = Application.Current.Resources["buttonStyle"] as Style
            };
            b_ekle.Clicked += B_ekle_Clicked;
            Grid.SetRow(b_ekle, grid_row_counter);
            Grid.SetColumn(b_ekle, 0);
            // Spanning both columns makes the button cover the full width of the grid.
            Grid.SetColumnSpan(b_ekle, 2);
            g_mikro.Children.Add(b_ekle);
            if (item_rengi)
                item_rengi = false;
            else
                item_rengi = true;
            grid_row_counter++;

            // The grid goes into the scroll view, and the scroll view into s_hersey from the XAML
            // part.
            sv_ana.Content = g_mikro;
            s_hersey.Children.Add(sv_ana);

            // Fills the three value labels from _masraf now that they exist.
            EkranGuncelle();
            goster_ekran_yuzde = 98;
            goster_arti_yuzde = 98;
            // With AbsoluteLayoutFlags.All, every value is proportional: x and y of 0.5 centre the
            // box, and 98/100 gives 0.98 of the parent's width and height.
            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, goster_ekran_yuzde / 100, goster_arti_yuzde / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            // Attaches this view to the parent layout with bounds (0, 0, 1, 1), so it covers the
            // whole parent area.
            this._parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
        }

        /// <summary>
        /// Refreshes only the three labels; the pickers keep their own selection. With the "N"
        /// format in tr-TR, an amount of 1234.5 becomes "1.234,50". Two spaces and the main
        /// currency's symbol are then appended.
        /// </summary>
        public void EkranGuncelle()
        {
            l_masrafkodu.Text = _masraf.his_kod;
            l_tutar.Text = _masraf.tutar.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + "  " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol;
            l_aciklama.Text = _masraf.aciklama;
        }

        /// <summary>
        /// Opens a single-select list of expenses whose result is handled by
        /// MasrafKodu_OnItemSelected, while cancel goes to Popup_OnCancel.
        /// </summary>
        private void MasrafKodu_Tapped(object sender, EventArgs e)
        {
            Utility.GenelListSecimiSettings gls_set = new Utility.GenelListSecimiSettings();
            gls_set.secili_kodlar = "";
            gls_set.MultiSelect = false;
            gls_set.BaslikOzel = AppResource.evrakgirisi_masraf_secimi;
            // The list is filtered by three user parameters holding the expense type, class and
            // group codes to show.
            gls_set.liste = Masraflar.MasrafSqlite.GetMasrafGenelList(AppBase.KullaniciParametreleri._GetParametre("ListelemeGosterilecekMasrafTipKodlari")._GetString,
                                                                                        AppBase.KullaniciParametreleri._GetParametre("ListelemeGosterilecekMasrafSinifKodlari")._GetString,
                                                                                        AppBase.KullaniciParametreleri._GetParametre("ListelemeGosterilecekMasrafGrupKodlari")._GetString
                                                                                        );
            gls_set.GenislikYuzdesi = 95;
            gls_set.YukseklikYuzdesi = 95;
            gls_set.AramaGoster = true;
            gls_set.KodGoster = true;
            // The nested popup is created inside anayapi and stored in Popup, so Popup_OnCancel
            // can dispose it.
            Secim.GenelListSecimi gls_popup = new Secim.GenelListSecimi(this._parent_page, this.anayapi, gls_set);
            Popup = gls_popup;
            gls_popup.OnItemSelected += MasrafKodu_OnItemSelected;
            gls_popup.OnCancel += Popup_OnCancel;
            gls_popup.Show();
        }

        /// <summary>
        /// Single-select mode is set in MasrafKodu_Tapped, so the first element of SelectedItem is
        /// taken as the chosen expense code.
        /// </summary>
        private void MasrafKodu_OnItemSelected(Secim.GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            // The popup is removed from anayapi and Popup is cleared before the value is applied.
            this.anayapi.Children.Remove(sender);
            Popup = null;

            _masraf.his_kod = SelectedItem[0].Kod;
            EkranGuncelle();

            // Clearing sender only resets the local parameter. GC.Collect then forces a collection
            // after the popup is disposed.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Opens a numeric input prefilled with the current amount. Tutar_OnChanged receives the
        /// result.
        /// </summary>
        private void Tutar_Tapped(object sender, EventArgs e)
        {
            Utility.VeriGirisiSettings vgset = new Utility.VeriGirisiSettings();
            vgset.BaslikOzel = AppResource.evrakgirisi_masraf_tutari;
            vgset.GenislikYuzdesi = 95;
            vgset.YukseklikYuzdesi = 30;
            vgset.TextSize = 16;
            // The Double data type matters: Tutar_OnChanged casts Veri straight to double.
            vgset.VeriTipi = Utility.VeriGirisiSettings.enum_VeriTipi.Double;
            vgset.DefaultDeger = _masraf.tutar;

            Secim.VeriGirisi vgpopup = new Secim.VeriGirisi(this._parent_page, this.anayapi, vgset);
            Popup = vgpopup;
            vgpopup.OnChanged += Tutar_OnChanged;
            vgpopup.OnCancel += Popup_OnCancel;
            vgpopup.Show();
        }

        private void Tutar_OnChanged(Secim.VeriGirisi sender, string Tag, object Veri)
        {
            this.anayapi.Children.Remove(sender);
            Popup = null;

            // The cast needs Veri to arrive as a boxed double; a value of any other boxed type
            // would throw InvalidCastException here.
            _masraf.tutar = (double)Veri;

            EkranGuncelle();

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Opens a text input prefilled with the current description, with a larger text size (40)
        /// than the amount input's 16.
        /// </summary>
        private void Aciklama_Tapped(object sender, EventArgs e)
        {
            Utility.VeriGirisiSettings vgset = new Utility.VeriGirisiSettings();
            vgset.BaslikOzel = AppResource.genel_aciklama;
            vgset.GenislikYuzdesi = 95;
            vgset.YukseklikYuzdesi = 30;
            vgset.TextSize = 40;
            vgset.VeriTipi = Utility.VeriGirisiSettings.enum_VeriTipi.String;
            vgset.DefaultDeger = _masraf.aciklama;

            Secim.VeriGirisi vgpopup = new Secim.VeriGirisi(this._parent_page, this.anayapi, vgset);
            Popup = vgpopup;
            vgpopup.OnChanged += Aciklama_OnChanged;
            vgpopup.OnCancel += Popup_OnCancel;
            vgpopup.Show();
        }

        private void Aciklama_OnChanged(Secim.VeriGirisi sender, string Tag, object Veri)
        {
            this.anayapi.Children.Remove(sender);
            Popup = null;

            // Expects a string because VeriTipi was set to String in Aciklama_Tapped.
            _masraf.aciklama = (string)Veri;

            EkranGuncelle();

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Maps the picker index back to the flag. Any other index, such as -1 when nothing is
        /// selected, matches no case and leaves kdvdahil unchanged.
        /// </summary>
        private void P_kdv_dahil_haric_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (p_kdv_dahil_haric.SelectedIndex)
            {
                case 0:
                    _masraf.kdvdahil = true;
                    break;
                case 1:
                    _masraf.kdvdahil = false;
                    break;
            }
            EkranGuncelle();
        }

        private void P_kdv_orani_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the raw index, so -1 is written when the picker has no selection.
            _masraf.vergi_pntr = p_kdv_orani.SelectedIndex;
            EkranGuncelle();
        }

        /// <summary>
        /// Checks run in order, code first and then amount, and only the first missing field gets a
        /// toast. Only an amount of exactly 0 is rejected, so negative amounts pass.
        /// </summary>
        private void B_ekle_Clicked(object sender, EventArgs e)
        {
            if (_masraf.his_kod == "")
            {
                UserDialogs.Instance.Toast(AppResource.evrakgirisi_masraf_kodu_girilmek_zorunda);
                return;
            }

            if (_masraf.tutar == 0)
            {
                UserDialogs.Instance.Toast(AppResource.evrakgirisi_masraf_tutari_girilmek_zorunda);
                return;
            }

            // The null check avoids a NullReferenceException when nobody has subscribed to
            // OnMasrafEkle.
            if (OnMasrafEkle != null)
                OnMasrafEkle(this, _masraf);
        }

        /// <summary>
        /// Hides this form; _masraf keeps whatever edits were already made.
        /// </summary>
        private void V_navigasyon_OnVazgecClicked()
        {
            this._Hide();
        }

        private void V_navigasyon_OnBaslikClicked()
        {
        }

        /// <summary>
        /// Shared by all three nested popups: it disposes whichever one is in Popup, clears the
        /// field and forces a collection. Unlike the result handlers, it does not remove the popup
        /// from anayapi.
        /// </summary>
        private void Popup_OnCancel()
        {
            if (Popup != null)
            {
                Popup.Dispose();
            }
            Popup = null;
            GC.Collect();
        }

        /// <summary>
        /// DisplayAlert returns a Task that is not awaited, so this method returns before the user
        /// dismisses the alert. The single button uses the resource text genel_tamam.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            this._parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }
    }
}
