/*
 * Fills a document held by EvrakGirisi from existing orders, from inter-warehouse orders or, for a
 * sales-controlled return purchase invoice, from the lines of a chosen sales invoice. InitView
 * builds the title, an optional picker and plus image, optional total labels, a fill-all button
 * and a ListView whose cell template matches the document mode, then calls EkranGuncelle to bind
 * rows and compute totals. Taps open popups on the shared AbsoluteLayout, and their callbacks
 * close the popup and write the chosen rows into _evrakgirisi._evrak. A tapped row waits in
 * SiparisKarsilamaSelectedItem until the follow-up popup answers. Two background fetches report
 * back through events posted to the main thread.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Fenvelia.Mikro.Fatura;
using Fenvelia.Mikro.DepolarArasiSiparisler;
using Fenvelia.Mikro.Database.Sqlite;
using Acr.UserDialogs;
using System.Linq;
using Fenvelia.Mikro.Evraklar;
using System.Globalization;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.StokHareket;
using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.XamarinForms.CustomCells;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.Projeler;
using Fenvelia.Mikro.SorumlulukMerkezleri;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using System.IO;
using FFImageLoading;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    /// <summary>
    /// Each selection callback below first removes its sender from _anayapi and sets
    /// _evrakgirisi.Popup to null, and on its normal path disposes the sender at the end. Cancel
    /// events are routed to _evrakgirisi.Popup_OnCancel instead. The rows shown and edited belong
    /// to _evrakgirisi._evrak; this view keeps only its controls and the last tapped row.
    /// </summary>
    public class EvrakGirisiKarsilama : ContentView
    {
        private SqliteHelper _dbhelper_Ayarlar = new SqliteHelper();
        /// <summary>
        /// _evrak on this object is the document every handler reads and changes, and KayitEdebilir
        /// on it decides whether InitView adds the editing controls.
        /// </summary>
        private EvrakGirisi _evrakgirisi;
        private AbsoluteLayout _anayapi;

        /// <summary>
        /// Created only when SiparisKarsilamaCagirmaTipiSor is on and the document is not a
        /// sales-controlled return. Otherwise it stays null and EklemeSekliSecimi falls back to
        /// SiparisKarsilamaDefaultCagirmaTipi. Item 0 leads to choosing whole order documents, item
        /// 1 to choosing single order lines.
        /// </summary>
        private Picker p_ekleme_sekli;

        private Image i_arti;
        /// <summary>
        /// The three total labels are created together under SiparisKarsilamaToplamlariGoster and
        /// written by EkranGuncelle under the same parameter, so they are either all present or all
        /// null.
        /// </summary>
        private Label l_okutulan_miktar;
        private Label l_kalan_miktar;
        private Label l_toplam_miktar;
        private Button b_hepsini_karsila;
        private ListView lv_liste;
        /// <summary>
        /// Row tapped in lv_liste, kept so that the action popup's callback can find it later. The
        /// callbacks cast it to SIPARISLER or DEPOLAR_ARASI_SIPARISLER when fulfilling orders, and
        /// to SepetListItem in sales-controlled return mode, following the same tests that chose
        /// the list's data source.
        /// </summary>
        private object SiparisKarsilamaSelectedItem;

        /// <summary>
        /// Assigned inside Task.Run when a fetch starts, and a newer fetch replaces the reference.
        /// Their finished events are handled by the two Task_get_* methods at the end of the class.
        /// </summary>
        private GetFaturaStokHareketleriTask task_get_evrak;
        private GetDepolarArasiSiparisEvrakTask task_get_depolar_arasi_siparis_evrak;

        /// <summary>
        /// InitView runs at once and ends in EkranGuncelle, so evrakgirisi must already carry a
        /// loaded _evrak when this view is built.
        /// </summary>
        public EvrakGirisiKarsilama(EvrakGirisi evrakgirisi, AbsoluteLayout anayapi)
        {
            _evrakgirisi = evrakgirisi;
            _anayapi = anayapi;
            InitView();
        }

        /// <summary>
        /// Children go into a vertical StackLayout in this order: title, control row, total labels,
        /// fill-all button, list. The cell template is fixed here, and EkranGuncelle has to choose
        /// an ItemsSource whose items fit it.
        /// </summary>
        public void InitView()
        {
            StackLayout anayapi = new StackLayout() { Spacing = 0, Padding = new Thickness(0), Margin = new Thickness(0) };

            Label lbl_baslik = new Label()
            {
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 20,
                BackgroundColor = Color.FromRgb(180, 135, 90),
                TextColor = Color.FromRgb(240, 230, 220),
                FontAttributes = FontAttributes.Bold,
            };
            // Sales-controlled return purchase invoices reuse this view with a different title,
            // button text, cell template and data source. The same flag is checked again in every
            // handler to pick the return-mode path.
            if (_evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi == false)
            {
                lbl_baslik.Text = AppResource.evrakgirisi_karsilama;
            }
            else
            {
                lbl_baslik.Text = AppResource.anamenu_satis_faturasi;
            }
            anayapi.Children.Add(lbl_baslik);
            ScrollView scrllvw_ust = new ScrollView();

            // Stripe toggle for the total labels. Each label takes the tinted colors when the flag
            // is true and then flips it, so starting from false the three labels come out plain,
            // tinted, plain. The picker is built before any flip and so gets the plain colors.
            bool en_son_eklenen_background = false;

            TextAlignment textalignemnt_left = TextAlignment.Start;
            TextAlignment textalignemnt_center = TextAlignment.Center;
            double LabelFontSize = 12;
            Thickness LabelMargin = new Thickness(0, 0, 10, 0);
            FontAttributes LabelFontAttributes = FontAttributes.Bold;
            Color EntryTextColor = Color.FromHex("#005d8d");
            Color EntryBackgroundColor = Color.FromHex("#F0F0F0");
            Color EntryTintTextColor = Color.FromHex("#005d8d");
            Color EntryTintBackgroundColor = Color.FromHex("#E9E9E9");

            // The picker and plus image exist only for documents that can still be saved. Without
            // the plus image, this view offers no way to open order or invoice selection.
            if (_evrakgirisi.KayitEdebilir())
            {
                StackLayout btnbtn = new StackLayout() { Spacing = 0, Orientation = StackOrientation.Horizontal };

                if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCagirmaTipiSor")._GetBoolean == true && _evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi == false)
                {
                    p_ekleme_sekli = new Picker()
                    {
                        Margin = LabelMargin,
                    };
                    if (en_son_eklenen_background == true)
                    {
                        p_ekleme_sekli.TextColor = EntryTintTextColor;
                        p_ekleme_sekli.BackgroundColor = EntryTintBackgroundColor;
                    }
                    else
                    {
                        p_ekleme_sekli.TextColor = EntryTextColor;
                        p_ekleme_sekli.BackgroundColor = EntryBackgroundColor;
                    }

                    p_ekleme_sekli.Items.Clear();
                    p_ekleme_sekli.Items.Add(AppResource.evrakgirisi_evrak);
                    p_ekleme_sekli.Items.Add(AppResource.evrakgirisi_satir);

                    // Any stored default other than 0 selects the line mode; for example a value
                    // of 2 selects index 1.
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDefaultCagirmaTipi")._GetInt == 0)
                    {
                        p_ekleme_sekli.SelectedIndex = 0;
                    }
                    else
                    {
                        p_ekleme_sekli.SelectedIndex = 1;
                    }

                    btnbtn.Children.Add(p_ekleme_sekli);
                }

                // Tapping this image runs I_arti_GestureRecognizer_Tapped, the entry point for
                // picking orders or, in return mode, a sales invoice.
                i_arti = new Image()
                {
                    Source = "v3_arti.png",
                    HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                    BackgroundColor = Color.FromHex("#9aaba6"),
                    HeightRequest = 50,
                    Aspect = Aspect.AspectFit,
                };
                TapGestureRecognizer arti_click = new TapGestureRecognizer();
                arti_click.Tapped += I_arti_GestureRecognizer_Tapped;
                i_arti.GestureRecognizers.Add(arti_click);
                btnbtn.Children.Add(i_arti);

                anayapi.Children.Add(btnbtn);
            }

            // This parameter is read again for each label and in EkranGuncelle. EkranGuncelle
            // writes all three labels whenever it is on, so the labels must be created under
            // exactly the same test.
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaToplamlariGoster")._GetBoolean)
            {
                l_okutulan_miktar = new Label()
                {
                    Margin = LabelMargin,
                    HorizontalTextAlignment = textalignemnt_left,
                    VerticalTextAlignment = textalignemnt_center,
                    FontSize = LabelFontSize,
                    FontAttributes = LabelFontAttributes,
                };
                if (en_son_eklenen_background == true)
                {
                    l_okutulan_miktar.TextColor = EntryTintTextColor;
                    l_okutulan_miktar.BackgroundColor = EntryTintBackgroundColor;
                }
                else
                {
                    l_okutulan_miktar.TextColor = EntryTextColor;
                    l_okutulan_miktar.BackgroundColor = EntryBackgroundColor;
                }
                anayapi.Children.Add(l_okutulan_miktar);

                if (en_son_eklenen_background == true)
                {
                    en_son_eklenen_background = false;
                }
                else
                {
                    en_son_eklenen_background = true;
                }
            }

            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaToplamlariGoster")._GetBoolean)
            {
                l_kalan_miktar = new Label()
                {
                    Margin = LabelMargin,
                    HorizontalTextAlignment = textalignemnt_left,
                    VerticalTextAlignment = textalignemnt_center,
                    FontSize = LabelFontSize,
                    FontAttributes = LabelFontAttributes,
                };
                if (en_son_eklenen_background == true)
                {
                    l_kalan_miktar.TextColor = EntryTintTextColor;
                    l_kalan_miktar.BackgroundColor = EntryTintBackgroundColor;
                }
                else
                {
                    l_kalan_miktar.TextColor = EntryTextColor;
                    l_kalan_miktar.BackgroundColor = EntryBackgroundColor;
                }
                anayapi.Children.Add(l_kalan_miktar);
                if (en_son_eklenen_background == true)
                {
                    en_son_eklenen_background = false;
                }
                else
                {
                    en_son_eklenen_background = true;
                }
            }

            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaToplamlariGoster")._GetBoolean)
            {
                l_toplam_miktar = new Label()
                {
                    Margin = LabelMargin,
                    HorizontalTextAlignment = textalignemnt_left,
                    VerticalTextAlignment = textalignemnt_center,
                    FontSize = LabelFontSize,
                    FontAttributes = LabelFontAttributes,
                };
                if (en_son_eklenen_background == true)
                {
                    l_toplam_miktar.TextColor = EntryTintTextColor;
                    l_toplam_miktar.BackgroundColor = EntryTintBackgroundColor;
                }
                else
                {
                    l_toplam_miktar.TextColor = EntryTextColor;
                    l_toplam_miktar.BackgroundColor = EntryBackgroundColor;
                }

                anayapi.Children.Add(l_toplam_miktar);
                if (en_son_eklenen_background == true)
                {
                    en_son_eklenen_background = false;
                }
                else
                {
                    en_son_eklenen_background = true;
                }
            }

            // The fill-all button is left out when SiparisKarsilamaSadeceBarkodla is on, which
            // leaves row taps and the plus image as the ways to add lines from this view.
            if (_evrakgirisi.KayitEdebilir() && AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaSadeceBarkodla")._GetBoolean == false)
            {
                // The text given in the initializer is replaced just below according to the
                // return-mode flag.
                b_hepsini_karsila = new Button() { Text = AppResource.evrakgirisi_hepsini_karsila };
                if (_evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi == false)
                {
                    b_hepsini_karsila.Text = AppResource.evrakgirisi_hepsini_karsila;
                }
                else
                {
                    b_hepsini_karsila.Text = AppResource.hepsini_iade_al;
                }
                b_hepsini_karsila.Margin = new Thickness(0, 5, 0, 5);
                b_hepsini_karsila.Clicked += B_hepsini_karsila_Clicked;
                b_hepsini_karsila.Style = Xamarin.Forms.Application.Current.Resources["buttonStyle"] as Xamarin.Forms.Style;
                anayapi.Children.Add(b_hepsini_karsila);
            }

            lv_liste = new ListView() { VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true), };
            lv_liste.ItemSelected += Lv_liste_ItemSelected;
            lv_liste.HasUnevenRows = true;

            #region Liste ItemTemplate

            // Template choice mirrors the ItemsSource choice in EkranGuncelle: inter-warehouse
            // order types get DepolarArasiSiparisSatirCell, other order fulfilment gets
            // SiparisSatirCell, and return mode gets EvrakGirisiSepetCell. Both order cells
            // receive SiparisKarsilamaKarsilananlariListedenCikart. Changing one side without the
            // other would hand a cell items of the wrong type.
            if (_evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi == false)
            {
                if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis_Iade)
                {
                    lv_liste.ItemTemplate = new DataTemplate(() =>
                    {
                        return new DepolarArasiSiparisSatirCell(AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaKarsilananlariListedenCikart")._GetBoolean);
                    });
                }
                else
                {
                    lv_liste.ItemTemplate = new DataTemplate(() =>
                    {
                        return new SiparisSatirCell(AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaKarsilananlariListedenCikart")._GetBoolean);
                    });
                }
            }
            else
            {
                // One settings object is built here and captured by the template lambda, so every
                // cell created later shares it. Parameter values are read once, at InitView time.
                SepetListelemeSettings sepetsettings = new SepetListelemeSettings();
                sepetsettings.EvrakTipi = _evrakgirisi._evrak.evraktipi;
                sepetsettings.YeniKayit = _evrakgirisi._evrak.yenikayit;
                sepetsettings.KdvDahilGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatKDVDahilGoster")._GetBoolean;
                sepetsettings.SepetKodGoster = AppBase.KullaniciParametreleri._GetParametre("SepetKodGoster")._GetBoolean;
                sepetsettings.SepetIsimGoster = AppBase.KullaniciParametreleri._GetParametre("SepetIsimGoster")._GetBoolean;
                sepetsettings.SepetFotoGoster = AppBase.KullaniciParametreleri._GetParametre("SepetFotoGoster")._GetBoolean;
                sepetsettings.SepetBrutFiyatGoster = AppBase.KullaniciParametreleri._GetParametre("SepetBrutFiyatGoster")._GetBoolean;
                sepetsettings.SepetIskontoBilgisiGoster = AppBase.KullaniciParametreleri._GetParametre("SepetIskontoBilgisiGoster")._GetBoolean;
                sepetsettings.SepetNetFiyatGoster = AppBase.KullaniciParametreleri._GetParametre("SepetNetFiyatGoster")._GetBoolean;
                sepetsettings.SepetMiktarGoster = AppBase.KullaniciParametreleri._GetParametre("SepetMiktarGoster")._GetBoolean;
                sepetsettings.SepetKiloGoster = AppBase.KullaniciParametreleri._GetParametre("SepetKiloGoster")._GetBoolean;
                sepetsettings.SepetToplamTutarGoster = AppBase.KullaniciParametreleri._GetParametre("SepetToplamTutarGoster")._GetBoolean;
                sepetsettings.SepetTeslimMiktarGoster = AppBase.KullaniciParametreleri._GetParametre("SepetTeslimMiktarGoster")._GetBoolean;
                sepetsettings.SepetKalanMiktarGoster = AppBase.KullaniciParametreleri._GetParametre("SepetKalanMiktarGoster")._GetBoolean;
                sepetsettings.SepetCekDetayGoster = AppBase.KullaniciParametreleri._GetParametre("SepetCekDetayGoster")._GetBoolean;
                sepetsettings.SepetKdvBilgisiGoster = AppBase.KullaniciParametreleri._GetParametre("SepetKdvBilgisiGoster")._GetBoolean;
                sepetsettings.RafSecimineUygun = _evrakgirisi._evrak.IsRafSecimineUygun();
                sepetsettings.RafTakibiAktif = AppBase.KullaniciParametreleri._GetParametre("RafTakibiAktif")._GetBoolean;

                lv_liste.HasUnevenRows = true;

                lv_liste.ItemTemplate = new DataTemplate(() =>
                {
                    return new EvrakGirisiSepetCell(sepetsettings);
                });
            }
            #endregion

            anayapi.Children.Add(lv_liste);

            this.Content = anayapi;
            // Binds the first data and fills the totals as soon as the controls exist.
            EkranGuncelle();
        }

        /// <summary>
        /// Rebinds lv_liste to the document's current rows and recomputes the optional totals. The
        /// data source is picked by the same two tests InitView uses for the template.
        /// </summary>
        public void EkranGuncelle()
        {
            // Xamarin.Forms skips a bindable property set when the value is unchanged, so clearing
            // ItemsSource first makes the assignment below rebind even if a getter hands back the
            // same list instance.
            lv_liste.ItemsSource = null;

            if (_evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi == false)
            {
                if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis_Iade)
                {
                    lv_liste.ItemsSource = _evrakgirisi._evrak.GetDepolarArasiSiparisHareketleri();
                }
                else
                {
                    lv_liste.ItemsSource = _evrakgirisi._evrak.GetSiparisKarsilamaItems();
                }
            }
            else
            {
                lv_liste.ItemsSource = _evrakgirisi._evrak.GetSatisKontrolluIadeAlisListItems();
            }

            // ItemsSource is already set before this block, so any exception while summing leaves
            // the list bound and the labels showing their previous text.
            try
            {
                #region Toplamari Goster
                // Three figures, all in the unit chosen by SiparisKarsilamaToplamlariGosterBirimi:
                // the read quantity comes from the document's stock lines, and the remaining and
                // total quantities come from the order fulfilment items.
                if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaToplamlariGoster")._GetBoolean)
                {
                    // Values 1 to 4 pick sto_birim1_katsayi to sto_birim4_katsayi for the
                    // conversion below. Any other value keeps a coefficient of 1, so the
                    // quantities are summed unchanged.
                    int sipariskarsilamaBirim = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaToplamlariGosterBirimi")._GetInt;

                    double okutulan_miktar = 0;
                    double kalan_miktar = 0;
                    double toplam_miktar = 0;

                    foreach (var stokhareketi_nesnesi in _evrakgirisi._evrak.GetStokHareketleri())
                    {
                        double miktar = stokhareketi_nesnesi.sth_miktar;
                        double katsayi = 1;

                        switch (sipariskarsilamaBirim)
                        {
                            case 1: katsayi = stokhareketi_nesnesi.sto_birim1_katsayi;
                                break;
                            case 2: katsayi = stokhareketi_nesnesi.sto_birim2_katsayi;
                                break;
                            case 3: katsayi = stokhareketi_nesnesi.sto_birim3_katsayi;
                                break;
                            case 4: katsayi = stokhareketi_nesnesi.sto_birim4_katsayi;
                                break;
                        }

                        // A zero coefficient is treated as 1, so no line is divided by zero or
                        // counted as nothing.
                        if (katsayi == 0)
                        {
                            katsayi = 1;
                        }
                        // Positive coefficients multiply and negative ones divide by their
                        // absolute value. Example: sth_miktar 24 with coefficient -12 adds 2, and
                        // with coefficient 6 it adds 144.
                        if (katsayi > 0)
                        {
                            okutulan_miktar += stokhareketi_nesnesi.sth_miktar * Math.Abs(katsayi);
                        }
                        else
                        {
                            okutulan_miktar += stokhareketi_nesnesi.sth_miktar / Math.Abs(katsayi);
                        }

                    }

                    // The remaining and total sums read GetSiparisKarsilamaItems whatever the list
                    // mode. The unit conversion for them is done by KalanMiktarFarkliBirim and
                    // ToplamMiktarFarkliBirim.
                    foreach (var item in _evrakgirisi._evrak.GetSiparisKarsilamaItems())
                    {
                        kalan_miktar += item.KalanMiktarFarkliBirim(sipariskarsilamaBirim);
                    }

                    foreach (var item in _evrakgirisi._evrak.GetSiparisKarsilamaItems())
                    {
                        toplam_miktar += item.ToplamMiktarFarkliBirim(sipariskarsilamaBirim);
                    }

                    // The "N" format under tr-TR uses a dot for thousands and a comma for
                    // decimals, with two decimal digits, so 1234.5 shows as 1.234,50.
                    l_okutulan_miktar.Text = AppResource.evrakgirisi_okutulan_miktar + " : " + okutulan_miktar.ToString("N", CultureInfo.CreateSpecificCulture("tr-tr"));
                    l_kalan_miktar.Text = AppResource.evrakgirisi_kalan_miktar + " : " + kalan_miktar.ToString("N", CultureInfo.CreateSpecificCulture("tr-tr"));
                    l_toplam_miktar.Text = AppResource.evrakgirisi_toplam_miktar + " : " + toplam_miktar.ToString("N", CultureInfo.CreateSpecificCulture("tr-tr"));

                }
                #endregion
            }
            catch { }

        }

        /// <summary>
        /// Fill-all. In return mode it copies every invoice line. Otherwise, unless a promotion is
        /// applied, it turns each order row with a positive remaining quantity into a Stok and
        /// passes the whole list to SepeteUrunEkle in one call. Rows already fully delivered are
        /// skipped.
        /// </summary>
        private void B_hepsini_karsila_Clicked(object sender, EventArgs e)
        {
            if (_evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi == true)
            {
                SatisKontrolluIadeAlisHepsiniIadeAl();
                return;
            }

            // The same promotion guard, with the same fixed warning text, appears in the row tap
            // and plus image handlers; the document is left untouched.
            if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
                return;
            }

            List<Stok> stoklar = new List<Stoklar.Stok>();

            //Hepsini Karsila Tiklandiginda
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis_Iade)
            {
                foreach (DEPOLAR_ARASI_SIPARISLER item in _evrakgirisi._evrak.GetDepolarArasiSiparisHareketleri())
                {
                    // Remaining is ordered minus delivered. For example, 10 ordered and 4
                    // delivered adds a Stok with Miktar 6, while 5 and 5 is skipped.
                    double kalan_miktar = item.ssip_miktar - item.ssip_teslim_miktar;

                    if (kalan_miktar > 0)
                    {
                        // StokSqlite supplies the Stok for the order's code using the document's
                        // wholesale/retail setting. Its ekleme_bilgileri then carry the order's
                        // quantity, unit pointer and size rows into the basket.
                        Stok stok = StokSqlite.GetStok(item.ssip_stok_kod, _evrakgirisi._evrak.GetToptanPerakende());
                        stok.ekleme_bilgileri.SatirBirlestir = true;
                        // Each generated Stok gets FiyatBrut 1 and SatirBirlestir true, the same
                        // values the single-row fulfilment paths set.
                        stok.ekleme_bilgileri.BirimFiyat.FiyatBrut = 1;
                        stok.ekleme_bilgileri.Miktar = kalan_miktar;
                        stok.ekleme_bilgileri.sth_birim_pntr = item.ssip_birim_pntr;
                        // Each size row carries only its undelivered part, so HarGor 5 with TesMik
                        // 2 becomes a row of 3.
                        foreach (var beden_item in item.renk_beden_hareketleri)
                        {
                            BEDEN_HAREKETLERI bedenhar = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                            bedenhar.BdnHar_BedenNo = beden_item.BdnHar_BedenNo;
                            bedenhar.BdnHar_HarGor = beden_item.BdnHar_HarGor - beden_item.BdnHar_TesMik;
                            stok.ekleme_bilgileri.renk_beden_hareketleri.Add(bedenhar);
                        }
                        stoklar.Add(stok);
                    }
                }
            }
            else
            {
                foreach (SIPARISLER item in _evrakgirisi._evrak.GetSiparisler())
                {
                    double kalan_miktar = item.sip_miktar - item.sip_teslim_miktar;

                    if (kalan_miktar > 0)
                    {
                        Stok stok = StokSqlite.GetStok(item.sip_stok_kod, _evrakgirisi._evrak.GetToptanPerakende());
                        // Only the customer and supplier order branch copies vergi_pntr; the
                        // inter-warehouse branch does not set it.
                        stok.ekleme_bilgileri.vergi_pntr = item.sip_vergi_pntr;
                        stok.ekleme_bilgileri.SatirBirlestir = true;
                        stok.ekleme_bilgileri.BirimFiyat.FiyatBrut = 1;
                        stok.ekleme_bilgileri.Miktar = kalan_miktar;
                        stok.ekleme_bilgileri.sth_birim_pntr = item.sip_birim_pntr;
                        foreach (var beden_item in item.renk_beden_hareketleri)
                        {
                            BEDEN_HAREKETLERI bedenhar = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                            bedenhar.BdnHar_BedenNo = beden_item.BdnHar_BedenNo;
                            bedenhar.BdnHar_HarGor = beden_item.BdnHar_HarGor - beden_item.BdnHar_TesMik;
                            stok.ekleme_bilgileri.renk_beden_hareketleri.Add(bedenhar);
                        }
                        stoklar.Add(stok);
                    }
                }
            }

            // Project and responsibility center come from the document header, not from the order
            // rows, and are stamped on every Stok after both branches.
            foreach (Stok stok in stoklar)
            {
                stok.ekleme_bilgileri.proje_kodu = _evrakgirisi._evrak.proje.pro_kodu;
                stok.ekleme_bilgileri.sorumluluk_merkezi_kodu = _evrakgirisi._evrak.sorumlulukmerkezi.som_kod;
            }

            // All stocks are added together. When nothing remains to fulfil, SepeteUrunEkle
            // receives an empty list.
            _evrakgirisi.SepeteUrunEkle(stoklar, false);
        }

        /// <summary>
        /// Replaces the document's lines with all lines of the chosen sales invoice. DeleteSatir(0)
        /// is called as many times as there were lines at the start, so a document with 3 lines
        /// loses index 0 three times. The counter only counts and never indexes, so removals do not
        /// change what gets deleted. An empty invoice list leaves the document empty.
        /// </summary>
        private void SatisKontrolluIadeAlisHepsiniIadeAl()
        {
            if (_evrakgirisi._evrak.GetStokHareketleri().Count > 0)
            {
                for (int i = _evrakgirisi._evrak.GetStokHareketleri().Count; i > 0; i--)
                {
                    _evrakgirisi._evrak.DeleteSatir(0, false, false);
                }
            }

            foreach (var eh in _evrakgirisi._evrak.GetSatisKontrolluIadeStokHareketleri())
            {
                _evrakgirisi._evrak.AddStokHareketi(eh);
            }
        }

        /// <summary>
        /// Filters a row tap before offering full or partial fulfilment. Clearing SelectedItem
        /// inside this method raises the event again with a null item, and the first guard turns
        /// that call back.
        /// </summary>
        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (lv_liste.SelectedItem == null) return;

            // Stored before any guard, so that the return-mode popup, which reads it later, sees
            // this row.
            SiparisKarsilamaSelectedItem = lv_liste.SelectedItem;

            // Return mode skips the promotion, permission and remaining-quantity checks and goes
            // straight to its own action popup; the selection is not cleared on this path.
            if (_evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi == true)
            {
                SatisKontrolluIadeAlisItemSelected();
                return;
            }

            if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
                lv_liste.SelectedItem = null;
                return;
            }

            if (e.SelectedItem == null)
            {
                return;
            }

            // Without permission to add stock by hand, the row is rejected with a short toast.
            if (!_evrakgirisi._evrak.IsElleStokEklenebilir())
            {
                UserDialogs.Instance.Toast(AppResource.genel_bu_islem_icin_yetkiniz_bulunmamakta, TimeSpan.FromSeconds(2));
                lv_liste.SelectedItem = null;
                return;
            }

            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis_Iade)
            {
                bool _kalikarsila = false;
                // A row with nothing left, such as 5 ordered and 5 delivered, or with more
                // delivered than ordered, is reported as already fulfilled.
                double _kalan_miktar = ((DEPOLAR_ARASI_SIPARISLER)e.SelectedItem).ssip_miktar - ((DEPOLAR_ARASI_SIPARISLER)e.SelectedItem).ssip_teslim_miktar;
                if (_kalan_miktar <= 0)
                {
                    _kalikarsila = true;
                }
                if (_kalikarsila == true)
                {
                    UserDialogs.Instance.Toast(AppResource.evrakgirisi_zaten_karsilanmis_durumda, TimeSpan.FromSeconds(2));
                    lv_liste.SelectedItem = null;
                    return;
                }
            }
            else
            {

                bool _kalikarsila = false;
                double _kalan_miktar = ((SIPARISLER)e.SelectedItem).sip_miktar - ((SIPARISLER)e.SelectedItem).sip_teslim_miktar;
                if (_kalan_miktar <= 0)
                {
                    _kalikarsila = true;
                }
                if (_kalikarsila == true)
                {
                    UserDialogs.Instance.Toast(AppResource.evrakgirisi_zaten_karsilanmis_durumda, TimeSpan.FromSeconds(2));
                    lv_liste.SelectedItem = null;
                    return;
                }
            }

            // Both actions are inserted at index 0, so the list shows the partial action first and
            // the full action second. The Kod values are what
            // KarsilamaActionSelected_OnItemSelected switches on.
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.AramaGoster = false;
            settings.KodGoster = false;
            settings.TextSize = 20;
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_islem_seciniz;
            settings.liste = new List<Utility.GenelList>();

            GenelList action1 = new GenelList();
            action1.Text = AppResource.evrakgirisi_tamamini_karsila;
            action1.Kod = "tamaminikarsila";
            settings.liste.Insert(0, action1);

            GenelList action2 = new GenelList();
            action2.Text = AppResource.evrakgirisi_kismen_karsila;
            action2.Kod = "kismenkarsila";
            settings.liste.Insert(0, action2);

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 40;

            // Registering the popup on _evrakgirisi lets the owner's cancel handler close it. The
            // answer comes back through KarsilamaActionSelected_OnItemSelected.
            GenelListSecimi karsilamaactionsecimi = new GenelListSecimi(_evrakgirisi, _anayapi, settings);
            _evrakgirisi.Popup = karsilamaactionsecimi;

            karsilamaactionsecimi.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(this.KarsilamaActionSelected_OnItemSelected);
            karsilamaactionsecimi.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
            karsilamaactionsecimi.Show();

            // ListView raises ItemSelected only when the selection changes, so clearing it lets
            // the user tap the same row again later.
            lv_liste.SelectedItem = null;
        }

        /// <summary>
        /// The same two-choice popup as for orders, with the return-mode codes. The partial choice
        /// again ends up on top because of the two Insert(0) calls.
        /// </summary>
        private void SatisKontrolluIadeAlisItemSelected()
        {
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.AramaGoster = false;
            settings.KodGoster = false;
            settings.TextSize = 20;
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_islem_seciniz;
            settings.liste = new List<Utility.GenelList>();

            GenelList action1 = new GenelList();
            action1.Text = AppResource.tamamini_iade_al;
            action1.Kod = "tamaminiiadeal";
            settings.liste.Insert(0, action1);

            GenelList action2 = new GenelList();
            action2.Text = AppResource.kismen_iade_al;
            action2.Kod = "kismeniadeal";
            settings.liste.Insert(0, action2);

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 40;

            GenelListSecimi karsilamaactionsecimi = new GenelListSecimi(_evrakgirisi, _anayapi, settings);
            _evrakgirisi.Popup = karsilamaactionsecimi;

            karsilamaactionsecimi.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(this.SatisKontrolluIadeAlis_OnItemSelected);
            karsilamaactionsecimi.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
            karsilamaactionsecimi.Show();
        }

        /// <summary>
        /// Handles the return-mode action. A full return puts the invoice line in place of the
        /// matching document line as it is; a partial return first asks for a quantity.
        /// SelectedItem is read at index 0 because the popup was opened with MultiSelect false.
        /// </summary>
        private void SatisKontrolluIadeAlis_OnItemSelected(GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            string islem = SelectedItem[0].Kod;

            if (string.Equals(islem, "tamaminiiadeal"))
            {
                // The stored row is a SepetListItem here, and its StokHareketi is the invoice
                // line, used whole.
                var sth_hareketi = ((SepetListItem)SiparisKarsilamaSelectedItem).StokHareketi;

                // say tracks the position in GetStokHareketleri order, which DeleteSatir takes as
                // its index. Lines are matched on sth_satirno, so an earlier copy of this invoice
                // line is removed before it is added again. With no match, nothing is deleted.
                int say = 0;
                foreach (var eh in _evrakgirisi._evrak.GetStokHareketleri())
                {
                    if (eh.sth_satirno == sth_hareketi.sth_satirno)
                    {
                        _evrakgirisi._evrak.DeleteSatir(say, false, false);
                        break;
                    }
                    say += 1;
                }

                _evrakgirisi._evrak.AddStokHareketi(sth_hareketi);

            }
            if (string.Equals(islem, "kismeniadeal"))
            {
                VeriGirisiSettings settings = new VeriGirisiSettings();
                settings.BaslikOzel = AppResource.evrakgirisi_miktar_duzenleme;
                settings.GenislikYuzdesi = 95;
                settings.YukseklikYuzdesi = 30;
                settings.TextSize = 16;

                settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Double;
                // The entry starts at the invoice line's full quantity, and
                // SatisKontrolluIadeKismiKarsilama_OnChanged rejects anything larger.
                settings.DefaultDeger = ((SepetListItem)SiparisKarsilamaSelectedItem).StokHareketi.sth_miktar;

                VeriGirisi veri = new VeriGirisi(_evrakgirisi, _anayapi, settings);
                _evrakgirisi.Popup = veri;
                veri.OnChanged += new VeriGirisi.VeriGirisiHandler(SatisKontrolluIadeKismiKarsilama_OnChanged);
                veri.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
                veri.Show();
            }
            // Disposed after the branch. By then a partial choice has already shown its VeriGirisi
            // popup, which is a separate view.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Applies a partial return. It copies the chosen invoice line, scales its quantity and
        /// every amount by the ratio of entered to original quantity, and puts it in place of any
        /// document line with the same sth_satirno.
        /// </summary>
        private void SatisKontrolluIadeKismiKarsilama_OnChanged(VeriGirisi sender, string Tag, object Veri)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            // The line is written out and read back, so the scaling below changes the object
            // ReadFromStream returns rather than the StokHareketi still held by the list item.
            var bellek_akimi = new MemoryStream();
            BinaryWriter yaz = new BinaryWriter(bellek_akimi);
            STOK_HAREKETLERI.WriteToBinaryWriter(((SepetListItem)SiparisKarsilamaSelectedItem).StokHareketi, yaz, 1);
            bellek_akimi.Position = 0;
            STOK_HAREKETLERI sth_hareketi = STOK_HAREKETLERI.ReadFromStream(bellek_akimi);
            yaz.Close();
            yaz.TryDispose();
            yaz = null;
            bellek_akimi.Close();
            bellek_akimi.Dispose();

            // More than the invoice line's quantity is refused and the document stays as it was.
            // An equal amount passes and acts like a full return.
            if ((double)Veri > sth_hareketi.sth_miktar)
            {
                _evrakgirisi.HataGoster(AppResource.genel_hata, AppResource.evrakgirisi_miktar_uygun_degil_islem_yapilamadi);
                sender.Dispose();
                sender = null;
                GC.Collect();
                return;
            }

            // The same sth_satirno search as the full return path, removing an earlier copy of
            // this line before the scaled one is added.
            int say = 0;
            foreach (var eh in _evrakgirisi._evrak.GetStokHareketleri())
            {
                if (eh.sth_satirno == sth_hareketi.sth_satirno)
                {
                    _evrakgirisi._evrak.DeleteSatir(say, false, false);
                    break;
                }
                say += 1;
            }

            // The ratio scales every amount. Example: an original quantity of 10 and an entry of 4
            // give 0.4, so sth_tutar 250 becomes 100 and sth_vergi 45 becomes 18.
            double sonmiktar = (double)Veri;
            double eskimiktar = sth_hareketi.sth_miktar;
            double katsayi = sonmiktar / eskimiktar;

            // Quantity, the six discounts, the expenses, the tax fields and the total are all
            // multiplied by the same ratio, so they stay in proportion to each other.
            sth_hareketi.sth_miktar *= katsayi;
            sth_hareketi.sth_iskonto1 *= katsayi;
            sth_hareketi.sth_iskonto2 *= katsayi;
            sth_hareketi.sth_iskonto3 *= katsayi;
            sth_hareketi.sth_iskonto4 *= katsayi;
            sth_hareketi.sth_iskonto5 *= katsayi;
            sth_hareketi.sth_iskonto6 *= katsayi;
            sth_hareketi.sth_masraf_vergi *= katsayi;
            sth_hareketi.sth_masraf1 *= katsayi;
            sth_hareketi.sth_masraf2 *= katsayi;
            sth_hareketi.sth_masraf3 *= katsayi;
            sth_hareketi.sth_masraf4 *= katsayi;
            sth_hareketi.sth_oiv_vergi *= katsayi;
            sth_hareketi.sth_oivtutari *= katsayi;
            sth_hareketi.sth_otv_vergi *= katsayi;
            sth_hareketi.sth_otvtutari *= katsayi;
            sth_hareketi.sth_tutar *= katsayi;
            sth_hareketi.sth_vergi *= katsayi;

            _evrakgirisi._evrak.AddStokHareketi(sth_hareketi);

            sender.Dispose();
            sender = null;
            GC.Collect();

        }

        /// <summary>
        /// Runs the action picked for an order row. tamaminikarsila sends the remaining amount
        /// straight to SepeteUrunEkle. kismenkarsila opens StokSepeteEkleme prefilled with that
        /// amount, so the user can change it before adding.
        /// </summary>
        private void KarsilamaActionSelected_OnItemSelected(GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            string islem = SelectedItem[0].Kod;

            // With RafTakibiAktif on, a full fulfilment is routed through the partial path, so the
            // quantity goes through StokSepeteEkleme rather than straight into the basket.
            if (SelectedItem[0].Kod == "tamaminikarsila" && AppBase.KullaniciParametreleri._GetParametre("RafTakibiAktif")._GetBoolean == true)
            {
                islem = "kismenkarsila";
            }

            switch (islem)
            {
                case "tamaminikarsila":

                    #region tamaminikarsila
                    {
                        // SiparisKarsilamaSelectedItem is cast to the order type that matches the
                        // document type, the same test InitView used to choose the cell.
                        List<Stok> stoklar = new List<Stok>();

                        Stok stok = null;
                        if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis_Iade)
                        {
                            stok = StokSqlite.GetStok(((DEPOLAR_ARASI_SIPARISLER)SiparisKarsilamaSelectedItem).ssip_stok_kod, _evrakgirisi._evrak.GetToptanPerakende());
                            // Miktar is the whole remaining amount. The row tap handler has
                            // already refused rows where it is zero or less.
                            stok.ekleme_bilgileri.Miktar = ((DEPOLAR_ARASI_SIPARISLER)SiparisKarsilamaSelectedItem).ssip_miktar - ((DEPOLAR_ARASI_SIPARISLER)SiparisKarsilamaSelectedItem).ssip_teslim_miktar;

                            stok.ekleme_bilgileri.sth_birim_pntr = ((DEPOLAR_ARASI_SIPARISLER)SiparisKarsilamaSelectedItem).ssip_birim_pntr;

                            foreach (var beden_item in ((DEPOLAR_ARASI_SIPARISLER)SiparisKarsilamaSelectedItem).renk_beden_hareketleri)
                            {
                                BEDEN_HAREKETLERI bedenhar = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                                bedenhar.BdnHar_BedenNo = beden_item.BdnHar_BedenNo;
                                bedenhar.BdnHar_HarGor = beden_item.BdnHar_HarGor - beden_item.BdnHar_TesMik;
                                stok.ekleme_bilgileri.renk_beden_hareketleri.Add(bedenhar);
                            }

                        }
                        else
                        {
                            stok = StokSqlite.GetStok(((SIPARISLER)SiparisKarsilamaSelectedItem).sip_stok_kod, _evrakgirisi._evrak.GetToptanPerakende());

                            stok.ekleme_bilgileri.vergi_pntr = ((SIPARISLER)SiparisKarsilamaSelectedItem).sip_vergi_pntr;
                            stok.ekleme_bilgileri.Miktar = ((SIPARISLER)SiparisKarsilamaSelectedItem).sip_miktar - ((SIPARISLER)SiparisKarsilamaSelectedItem).sip_teslim_miktar;
                            stok.ekleme_bilgileri.sth_birim_pntr = ((SIPARISLER)SiparisKarsilamaSelectedItem).sip_birim_pntr;

                            foreach (var beden_item in ((SIPARISLER)SiparisKarsilamaSelectedItem).renk_beden_hareketleri)
                            {
                                BEDEN_HAREKETLERI bedenhar = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                                bedenhar.BdnHar_BedenNo = beden_item.BdnHar_BedenNo;
                                bedenhar.BdnHar_HarGor = beden_item.BdnHar_HarGor - beden_item.BdnHar_TesMik;
                                stok.ekleme_bilgileri.renk_beden_hareketleri.Add(bedenhar);
                            }

                        }

                        stok.ekleme_bilgileri.BirimFiyat.FiyatBrut = 1;
                        stok.ekleme_bilgileri.SatirBirlestir = true;
                        stoklar = new List<Stok>();
                        stoklar.Add(stok);

                        // Header project and responsibility center are copied, as in the fill-all
                        // handler, before the one-element list is added.
                        foreach (Stok _stok in stoklar)
                        {
                            _stok.ekleme_bilgileri.proje_kodu = _evrakgirisi._evrak.proje.pro_kodu;
                            _stok.ekleme_bilgileri.sorumluluk_merkezi_kodu = _evrakgirisi._evrak.sorumlulukmerkezi.som_kod;
                        }

                        _evrakgirisi.SepeteUrunEkle(stoklar, false);
                    }

                    #endregion

                    break;

                // Builds the Stok exactly as the full path does. It then hands the stock code,
                // unit pointer, size rows, serial definitions and remaining Miktar to
                // StokSepeteEkleme instead of adding the Stok. The edited Stok comes back through
                // Kismenkarsila_OnStokSepeteEkle.
                case "kismenkarsila":
                    #region kismenkarsila
                    {
                        Stok stok = null;
                        if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis_Iade)
                        {
                            stok = StokSqlite.GetStok(((DEPOLAR_ARASI_SIPARISLER)SiparisKarsilamaSelectedItem).ssip_stok_kod, _evrakgirisi._evrak.GetToptanPerakende());
                            stok.ekleme_bilgileri.Miktar = ((DEPOLAR_ARASI_SIPARISLER)SiparisKarsilamaSelectedItem).ssip_miktar - ((DEPOLAR_ARASI_SIPARISLER)SiparisKarsilamaSelectedItem).ssip_teslim_miktar;
                            stok.ekleme_bilgileri.sth_birim_pntr = ((DEPOLAR_ARASI_SIPARISLER)SiparisKarsilamaSelectedItem).ssip_birim_pntr;

                            foreach (var beden_item in ((DEPOLAR_ARASI_SIPARISLER)SiparisKarsilamaSelectedItem).renk_beden_hareketleri)
                            {
                                BEDEN_HAREKETLERI bedenhar = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                                bedenhar.BdnHar_BedenNo = beden_item.BdnHar_BedenNo;
                                bedenhar.BdnHar_HarGor = beden_item.BdnHar_HarGor - beden_item.BdnHar_TesMik;
                                stok.ekleme_bilgileri.renk_beden_hareketleri.Add(bedenhar);
                            }
                        }
                        else
                        {
                            stok = StokSqlite.GetStok(((SIPARISLER)SiparisKarsilamaSelectedItem).sip_stok_kod, _evrakgirisi._evrak.GetToptanPerakende());

                            stok.ekleme_bilgileri.vergi_pntr = ((SIPARISLER)SiparisKarsilamaSelectedItem).sip_vergi_pntr;
                            stok.ekleme_bilgileri.Miktar = ((SIPARISLER)SiparisKarsilamaSelectedItem).sip_miktar - ((SIPARISLER)SiparisKarsilamaSelectedItem).sip_teslim_miktar;
                            stok.ekleme_bilgileri.sth_birim_pntr = ((SIPARISLER)SiparisKarsilamaSelectedItem).sip_birim_pntr;

                            foreach (var beden_item in ((SIPARISLER)SiparisKarsilamaSelectedItem).renk_beden_hareketleri)
                            {
                                BEDEN_HAREKETLERI bedenhar = new Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI();
                                bedenhar.BdnHar_BedenNo = beden_item.BdnHar_BedenNo;
                                bedenhar.BdnHar_HarGor = beden_item.BdnHar_HarGor - beden_item.BdnHar_TesMik;
                                stok.ekleme_bilgileri.renk_beden_hareketleri.Add(bedenhar);
                            }

                        }

                        stok.ekleme_bilgileri.BirimFiyat.FiyatBrut = 1;
                        stok.ekleme_bilgileri.SatirBirlestir = true;

                        StokSepeteEklemeSettings settings = new StokSepeteEklemeSettings();
                        settings.GenislikYuzdesi = 95;
                        settings.YukseklikYuzdesi = 95;
                        settings.BaslikOzel = AppResource.evrakgirisi_stok_ekleme;

                        StokSepeteEkleme veri = new StokSepeteEkleme(_evrakgirisi, _anayapi, settings, _evrakgirisi._evrak, stok.sto_kod, stok.ekleme_bilgileri.sth_birim_pntr, stok.ekleme_bilgileri.renk_beden_hareketleri, "", 1, stok.ekleme_bilgileri.serino_tanimlari, stok.ekleme_bilgileri.Miktar, "");
                        _evrakgirisi.Popup = veri;
                        veri.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
                        veri.OnStokSepeteEkle += new StokSepeteEkleme.StokSecimiHandler(Kismenkarsila_OnStokSepeteEkle);
                        veri.Show();
                    }
                    #endregion
                    break;


            }
            // The action popup is disposed once the follow-up work has started; the
            // StokSepeteEkleme popup is a different view and stays open.
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Receives the Stok as edited in StokSepeteEkleme, closes that popup and passes the Stok
        /// to _evrakgirisi.StokSepeteEkle.
        /// </summary>
        private void Kismenkarsila_OnStokSepeteEkle(StokSepeteEkleme sender, Stok stok)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            _evrakgirisi.StokSepeteEkle(stok);

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Returns 0 for choosing whole order documents and 1 for choosing order lines. The picker
        /// wins when it was created. Otherwise the stored default decides, and any value other than
        /// 0 gives 1.
        /// </summary>
        private int EklemeSekliSecimi()
        {
            if (p_ekleme_sekli != null)
            {
                return p_ekleme_sekli.SelectedIndex;
            }
            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDefaultCagirmaTipi")._GetInt == 0)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Opens a source for new lines. Return mode lists sales invoices. Otherwise, with no
        /// promotion applied, order selection opens only when the document has no lines yet or
        /// sipariskarsilamami is already set.
        /// </summary>
        private void I_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (_evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi == true)
            {
                SatisFaturalariListele();
                return;
            }

            if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
                return;
            }

            if (_evrakgirisi._evrak.GetStokHareketleri().Count == 0 || _evrakgirisi._evrak.sipariskarsilamami)
            {
                // Inter-warehouse orders are filtered by the document's source and target depots
                // and picked one document at a time. This branch opens a popup only in
                // whole-document mode.
                if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiSiparis_Iade)
                {
                    DepolarArasiSiparisEvrakSecimiSettings settings = new DepolarArasiSiparisEvrakSecimiSettings();
                    settings.Tag = "sipariskarsilama";
                    settings.BaslikOzel = AppResource.evrakgirisi_siparis_karsilama;
                    settings.GenislikYuzdesi = 95;
                    settings.YukseklikYuzdesi = 95;
                    settings.MultiSelect = false;
                    settings.KaynakDepo = _evrakgirisi._evrak.KaynakDepo.dep_no;
                    settings.HedefDepo = _evrakgirisi._evrak.HedefDepo.dep_no;
                    settings.SiparisSiralamaSekli = enum_sip_orderby.BelgeNo;
                    settings.TeslimDurumu = siparis_teslim_durumu.AlindiTeslimEdilmedi;

                    if (EklemeSekliSecimi() == 0)
                    {

                        DepolarArasiSiparisEvrakSecimi evrakgir = new DepolarArasiSiparisEvrakSecimi(_evrakgirisi, _anayapi, settings);
                        _evrakgirisi.Popup = evrakgir;

                        evrakgir.OnDepolarArasiSiparisEvrakSelected += new DepolarArasiSiparisEvrakSecimi.DepolarArasiSiparisEvrakSecimiHandler(this.Evraksecimi_OnDepolarArasiSiparisEvrakSelected);
                        evrakgir.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
                        evrakgir.Show();
                        return;
                    }
                }
                else
                {


                    // Several order documents or lines can come back in one callback, which is why
                    // both order handlers loop over the selection and check for duplicates.
                    SiparisEvrakSecimiSettings settings = new SiparisEvrakSecimiSettings();
                    settings.Tag = "sipariskarsilama";
                    settings.BaslikOzel = AppResource.evrakgirisi_siparis_karsilama;
                    settings.GenislikYuzdesi = 95;
                    settings.YukseklikYuzdesi = 95;
                    settings.MultiSelect = true;

                    // Invoices and dispatch notes list sales orders. Every other type, including
                    // their return types, lists purchase orders. All are limited to the document's
                    // customer.
                    if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.Fatura || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.Irsaliye)
                    {
                        settings.SiparisTipi = enum_sip_tip.Satis;
                    }
                    else
                    {
                        settings.SiparisTipi = enum_sip_tip.Alis;
                    }

                    settings.CariKodu = _evrakgirisi._evrak.cari.cari_kod;
                    settings.SiparisSiralamaSekli = enum_sip_orderby.BelgeNo;
                    settings.TeslimDurumu = siparis_teslim_durumu.AlindiTeslimEdilmedi;

                    settings.SiparisCinsi = enum_sip_cins.Sadece_Siparis;

                    // The depot filter applies only to invoices and dispatch notes, each with its
                    // own parameter, and uses the document's KaynakDepo.
                    bool evrakdeposuilefiltrele = false;
                    if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.Fatura && AppBase.KullaniciParametreleri._GetParametre("FaturadaSiparisKarsilarkenSadeceEvrakDeposuSiparisleri")._GetBoolean == true)
                    {
                        evrakdeposuilefiltrele = true;
                    }
                    if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.Irsaliye && AppBase.KullaniciParametreleri._GetParametre("IrsaliyedeSiparisKarsilarkenSadeceEvrakDeposuSiparisleri")._GetBoolean == true)
                    {
                        evrakdeposuilefiltrele = true;
                    }
                    if (evrakdeposuilefiltrele == true)
                    {
                        settings.DepoNo = _evrakgirisi._evrak.KaynakDepo.dep_no;
                    }

                    // A non-empty EximKodu overrides the Sadece_Siparis kind set above and lists
                    // export orders instead.
                    if (_evrakgirisi._evrak.EximKodu != "")
                    {
                        settings.SiparisCinsi = enum_sip_cins.Export_siparisi;
                    }

                    // Mode 0 opens whole order documents, answered in
                    // Evraksecimi_OnSiparisEvrakSelected. Any other mode opens single order lines,
                    // answered in Evraksecimi_OnSiparisEvrakSatirSelected. Both popups get the
                    // same settings.
                    if (EklemeSekliSecimi() == 0)
                    {

                        SiparisEvrakSecimi evrakgir = new SiparisEvrakSecimi(_evrakgirisi, _anayapi, settings);
                        _evrakgirisi.Popup = evrakgir;

                        evrakgir.OnSiparisEvrakSelected += new SiparisEvrakSecimi.SiparisEvrakSecimiHandler(this.Evraksecimi_OnSiparisEvrakSelected);
                        evrakgir.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
                        evrakgir.Show();
                        return;
                    }
                    else
                    {

                        SiparisEvrakSatirSecimi evrakgir = new SiparisEvrakSatirSecimi(_evrakgirisi, _anayapi, settings);
                        _evrakgirisi.Popup = evrakgir;

                        evrakgir.OnSiparisEvrakSatirSelected += new SiparisEvrakSatirSecimi.SiparisEvrakSatirSecimiHandler(this.Evraksecimi_OnSiparisEvrakSatirSelected);
                        evrakgir.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
                        evrakgir.Show();
                        return;


                    }
                }
            }
            else
            {
                // Reached when the document already has lines and sipariskarsilamami is false;
                // nothing is opened.
                UserDialogs.Instance.Toast(AppResource.evrakgirisi_sepette_urun_varken_siparis_karsilanmaz, TimeSpan.FromSeconds(2));
                return;
            }
        }

        /// <summary>
        /// Return-mode source. Only a document without lines may pick a sales invoice; otherwise an
        /// error is shown and nothing opens.
        /// </summary>
        private void SatisFaturalariListele()
        {
            if (_evrakgirisi._evrak.GetStokHareketleri().Count > 0)
            {
                _evrakgirisi.HataGoster(AppResource.genel_hata, AppResource.evrakgirisi_sepette_urun_varken_degistiremezsiniz);
                return;
            }

            // Any exception while building or showing the popup is swallowed, and the tap then
            // does nothing.
            try
            {
                FaturaSecimiSettings settings = new FaturaSecimiSettings();
                settings.Tag = "genelevraksec";
                settings.BaslikOzel = AppResource.evrakgirisi_evrak_secimi;
                settings.GenislikYuzdesi = 95;
                settings.YukseklikYuzdesi = 95;
                settings.MultiSelect = false;
                settings.DepoNo = "0";

                // The same Online parameter is read again in Evraksecimi_OnFaturaSelected. There
                // it decides whether the chosen invoice's lines come from a background task or
                // from local SQLite.
                settings.Online = AppBase.KullaniciParametreleri._GetParametre("Satis_Kontrollu_Iade_Alis_Faturasi_Online")._GetBoolean;

                settings.evrak_tip = Fenvelia.Mikro.CariHesapHareket.enum_cha_evrak_tip.Satis_Faturasi;
                // Single quotes in the customer code are doubled before it goes into the SQL
                // literal, and a null code becomes empty, so AB'C becomes AB''C. An invoice
                // matches when either cha_kod or cha_ciro_cari_kodu equals the code.
                string cari_kod = (_evrakgirisi._evrak.cari.cari_kod ?? "").Replace("'", "''");
                settings.EkstraWhere = " AND (cha_kod='" + cari_kod + "' OR cha_ciro_cari_kodu='" + cari_kod + "')";


                FaturaSecimi evrakgir = new FaturaSecimi(_evrakgirisi, _anayapi, settings, _evrakgirisi._evrak.cari.cari_kod);
                _evrakgirisi.Popup = evrakgir;

                evrakgir.OnFaturaSelected += new FaturaSecimi.FaturaSecimiHandler(this.Evraksecimi_OnFaturaSelected);
                evrakgir.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
                evrakgir.Show();
                return;

            }
            catch (Exception)
            {

            }

            return;

        }

        /// <summary>
        /// Loads the return lines for each chosen invoice: online through
        /// GetFaturaStokHareketleriTask behind a loading dialog, offline from SQLite. Each item
        /// replaces the lines and document number set by the one before it.
        /// </summary>
        private void Evraksecimi_OnFaturaSelected(FaturaSecimi sender, string Tag, List<GenelEvrakListItem> Items)
        {

            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            foreach (GenelEvrakListItem item in Items)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("Satis_Kontrollu_Iade_Alis_Faturasi_Online")._GetBoolean == true)
                {
                    UserDialogs.Instance.ShowLoading(AppResource.genel_lutfen_bekleyiniz);

                    GetFaturaStokHareketleriSettings _settings = new GetFaturaStokHareketleriSettings();
                    _settings.cha_guid = item.cha_Guid;
                    _settings.cha_recno = item.cha_RECid_RECno;

                    // The task is created and started on a pool thread. Its finished event is
                    // handled by Task_get_evrak_OnGetFaturaStokHareketleriTaskBitti, which also
                    // hides the loading dialog.
                    Task.Run(() =>
                    {

                        task_get_evrak = new GetFaturaStokHareketleriTask();
                        task_get_evrak.OnGetFaturaStokHareketleriTaskBitti += new GetFaturaStokHareketleriTask.GetEvrakTaskBittiHandler(this.Task_get_evrak_OnGetFaturaStokHareketleriTaskBitti);
                        task_get_evrak.Baslat(_settings);
                    });
                }
                else
                {
                    // When MikroVersiyonu is above 15, stock lines are found by the invoice guid;
                    // at 15 and below they are found by cha_RECid_RECno. The same version split
                    // decides how Evraksecimi_OnSiparisEvrakSatirSelected matches duplicates.
                    if (AppBase.MikroVersiyonu > 15)
                    {
                        _evrakgirisi._evrak.SetSatisKontrolluIadeAlisStokHareketleri(StokHareketleriSqlite.GetStokHareketleriBySth_guid(item.cha_Guid));
                    }
                    else
                    {
                        _evrakgirisi._evrak.SetSatisKontrolluIadeAlisStokHareketleri(StokHareketleriSqlite.GetStokHareketleriBySth_fat_recid_recno(item.cha_RECid_RECno));
                    }

                    if (_evrakgirisi._evrak.GetSatisKontrolluIadeStokHareketleri().Count > 0)
                    {
                        // The document number is the series, a dash and the sequence of the first
                        // line, so series A with sequence 125 gives A-125. With no lines found,
                        // the number is left unchanged.
                        string belgeno = _evrakgirisi._evrak.GetSatisKontrolluIadeStokHareketleri()[0].sth_evrakno_seri + "-" + _evrakgirisi._evrak.GetSatisKontrolluIadeStokHareketleri()[0].sth_evrakno_sira.ToString();

                        _evrakgirisi._evrak.SetBelgeNo(belgeno);
                    }
                }
            }

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Completion of the online invoice fetch, raised off the UI thread. All UI and document
        /// work is posted to the main thread.
        /// </summary>
        private void Task_get_evrak_OnGetFaturaStokHareketleriTaskBitti(object sender, string Hata, List<STOK_HAREKETLERI> liste)
        {
            Device.BeginInvokeOnMainThread(async () =>
              {
                  // A failure in HideLoading is ignored, so the rest of the work still runs.
                  try
                  {
                      UserDialogs.Instance.HideLoading();
                  }
                  catch
                  {

                  }


                  // A message starting with "Hata" is shown, but the list that came back is still
                  // stored below.
                  if (Hata.StartsWith("Hata"))
                  {
                      _evrakgirisi.HataGoster(AppResource.genel_hata, Hata);
                  }

                  // Whatever list the task delivered becomes the return lines, and the document
                  // number is then taken from its first line.
                  _evrakgirisi._evrak.SetSatisKontrolluIadeAlisStokHareketleri(liste);

                  // An empty or missing result makes the first-line lookup fail, and the catch
                  // leaves the document number unchanged.
                  try
                  {
                      string belgeno = _evrakgirisi._evrak.GetSatisKontrolluIadeStokHareketleri()[0].sth_evrakno_seri + "-" + _evrakgirisi._evrak.GetSatisKontrolluIadeStokHareketleri()[0].sth_evrakno_sira.ToString();

                      _evrakgirisi._evrak.SetBelgeNo(belgeno);

                  }
                  catch
                  {

                  }

              });
        }

        /// <summary>
        /// Adds the selected order lines one by one. A line already on the document stops the loop
        /// with a toast: lines before it stay added and lines after it are dropped. A line passes
        /// only if it is not fully delivered, is approved when SiparisKarsilamaSadeceOnaylilar is
        /// on, is not closed, uses a unit the user may fulfil and is not tracked by color or size.
        /// </summary>
        private void Evraksecimi_OnSiparisEvrakSatirSelected(SiparisEvrakSatirSecimi sender, string Tag, List<SIPARISLER> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            bool ozelmesajver = false;

            foreach (SIPARISLER EntryText in SelectedItem)
            {
                if (_evrakgirisi._evrak.GetSiparisler().Count > 0)
                {
                    bool siparisDahaOnceEklenmis = false;
                    foreach (SIPARISLER item in _evrakgirisi._evrak.GetSiparisler())
                    {
                        // Duplicates are matched by sip_Guid when MikroVersiyonu is above 15, and
                        // by sip_RECno otherwise.
                        if (AppBase.MikroVersiyonu > 15)
                        {
                            if (EntryText.sip_Guid == item.sip_Guid)
                            {
                                siparisDahaOnceEklenmis = true;
                                break;
                            }
                        }
                        else
                        {
                            if (EntryText.sip_RECno == item.sip_RECno)
                            {
                                siparisDahaOnceEklenmis = true;
                                break;
                            }
                        }
                    }
                    if (siparisDahaOnceEklenmis)
                    {
                        UserDialogs.Instance.Toast(AppResource.evrakgirisi_siparis_daha_once_eklenmis, TimeSpan.FromSeconds(2));
                        return;
                    }
                }

                bool evrakgoster = false;

                // A line whose ordered and delivered quantities are equal, such as 10 and 10,
                // never qualifies. A difference in either direction moves it on to the approval
                // test.
                if (EntryText.sip_miktar != EntryText.sip_teslim_miktar)
                {
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaSadeceOnaylilar")._GetBoolean == false)
                    {
                        evrakgoster = true;
                    }
                    else
                    {
                        // With the approval parameter on, an unapproved line is skipped, and one
                        // toast after the loop reports it.
                        if (EntryText.sip_OnaylayanKulNo != 0)
                        {
                            evrakgoster = true;
                        }
                        else
                        {
                            evrakgoster = false;
                            ozelmesajver = true;
                        }
                    }
                }

                // Closed lines are dropped whatever was decided above.
                if (EntryText.sip_kapat_fl == true)
                {
                    evrakgoster = false;
                }

                // Unit pointers 1 to 4 each have a permission parameter; other pointer values skip
                // this test.
                switch (EntryText.sip_birim_pntr)
                {
                    case 1:
                        if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim1Karsilayabilir")._GetBoolean == false)
                        {
                            evrakgoster = false;
                        }
                        break;
                    case 2:
                        if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim2Karsilayabilir")._GetBoolean == false)
                        {
                            evrakgoster = false;
                        }
                        break;
                    case 3:
                        if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim3Karsilayabilir")._GetBoolean == false)
                        {
                            evrakgoster = false;
                        }
                        break;
                    case 4:
                        if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim4Karsilayabilir")._GetBoolean == false)
                        {
                            evrakgoster = false;
                        }
                        break;
                }

                try
                {
                    // The stock is read as wholesale only to check color and size tracking. If the
                    // lookup throws, that check is skipped and the earlier decision stands.
                    var stok = StokSqlite.GetStok(EntryText.sip_stok_kod, enum_toptan_perakende.Toptan);
                    if (stok.sto_renkDetayli == true || stok.sto_bedenli_takip == true)
                    {
                        evrakgoster = false;
                        UserDialogs.Instance.Toast("Renk/Beden takip detaylı stoklar listeye eklenmedi!", TimeSpan.FromSeconds(2));
                    }
                }
                catch
                {

                }
                if (evrakgoster)
                {
                    _evrakgirisi._evrak.AddSiparisHareketi(EntryText, true);
                }
            }
            // Shown once after the loop, however many lines were unapproved.
            if (ozelmesajver)
            {
                UserDialogs.Instance.Toast(AppResource.evrakgirisi_sipariste_onaylanmamis_satirlar_var, TimeSpan.FromSeconds(2));
            }

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Loads each chosen order document from SQLite, collects its qualifying lines and adds
        /// them all in one AddSiparisHareketi call after the loop. Selected items sharing a series
        /// and number load that document only once, tracked by gonderilenevraklar.
        /// </summary>
        private void Evraksecimi_OnSiparisEvrakSelected(SiparisEvrakSecimi sender, string Tag, List<SiparisEvrakListItem> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            List<SIPARISLER> sipevraksatirlari = new List<SIPARISLER>();
            enum_sip_cins sip_cins = enum_sip_cins.Sadece_Siparis;

            enum_sth_cins sth_cins = enum_sth_cins.Dagitim;

            // A non-empty EximKodu switches both the order kind and the stock movement kind passed
            // to GetEvrak to their export values.
            if (_evrakgirisi._evrak.EximKodu != "")
            {
                sip_cins = enum_sip_cins.Export_siparisi;
                sth_cins = enum_sth_cins.ExportTransfer;
            }

            // Invoices and dispatch notes ask for their orders as AlisSiparisFisi, their return
            // types as SatisSiparisFisi; GetEvrak reads a number that has no order of the side asked
            // from the other side.
            enum_GenelEvrakTipleri evraktipi = enum_GenelEvrakTipleri.AlisSiparisFisi;
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.Fatura_Iade || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.Irsaliye_Iade)
            {
                evraktipi = enum_GenelEvrakTipleri.SatisSiparisFisi;
            }

            bool siparisteOnaylanmamisSatirVar = false;
            bool siparisteVazgecilenSatirVar = false;
            string aciklama1 = "";
            string aciklama2 = "";
            string aciklama3 = "";
            string aciklama4 = "";
            string aciklama5 = "";
            string aciklama6 = "";
            string aciklama7 = "";
            string aciklama8 = "";
            string aciklama9 = "";
            string aciklama10 = "";
            List<string> gonderilenevraklar = new List<string>();
            foreach (SiparisEvrakListItem EntryText in SelectedItem)
            {

                // The key is the series and sequence joined by a dash, such as A-125, so two list
                // entries from the same document load it only once.
                if (!gonderilenevraklar.Contains(EntryText.sip_evrakno_seri + "-" + EntryText.sip_evrakno_sira.ToString()))
                {

                    Evrak evrak = EvrakSqlite.GetEvrak(EntryText.sip_evrakno_seri, EntryText.sip_evrakno_sira, evraktipi, AppBase.KullaniciParametreleri._GetParametre("AlternatifDovizCinsi")._GetInt, sip_cins, sth_cins);
                    // Each newly loaded document overwrites these texts, so the header receives
                    // the descriptions of the last document loaded.
                    aciklama1 = evrak.aciklama1;
                    aciklama2 = evrak.aciklama2;
                    aciklama3 = evrak.aciklama3;
                    aciklama4 = evrak.aciklama4;
                    aciklama5 = evrak.aciklama5;
                    aciklama6 = evrak.aciklama6;
                    aciklama7 = evrak.aciklama7;
                    aciklama8 = evrak.aciklama8;
                    aciklama9 = evrak.aciklama9;
                    aciklama10 = evrak.aciklama10;

                    // An order counts as already added when its first line's series and number
                    // match any order line on the document. This return comes before the add call
                    // after the loop, so none of the lines collected so far are added.
                    if (_evrakgirisi._evrak.GetSiparisler().Count > 0)
                    {
                        bool siparisDahaOnceEklenmis = false;
                        foreach (SIPARISLER item in _evrakgirisi._evrak.GetSiparisler())
                        {
                            if (evrak.GetSiparisler()[0].sip_evrakno_seri == item.sip_evrakno_seri && evrak.GetSiparisler()[0].sip_evrakno_sira == item.sip_evrakno_sira)
                            {
                                siparisDahaOnceEklenmis = true;
                                break;
                            }
                        }
                        if (siparisDahaOnceEklenmis)
                        {
                            UserDialogs.Instance.Toast(AppResource.evrakgirisi_siparis_daha_once_eklenmis, TimeSpan.FromSeconds(2));
                            return;
                        }
                    }

                    foreach (SIPARISLER EntryText_2 in evrak.GetSiparisler())
                    {
                        bool evrakgoster = false;

                        // Same qualification rules as the line-based handler, except that closed
                        // lines also set siparisteVazgecilenSatirVar.
                        if (EntryText_2.sip_miktar != EntryText_2.sip_teslim_miktar)
                        {
                            if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaSadeceOnaylilar")._GetBoolean == false)
                            {
                                evrakgoster = true;
                            }
                            else
                            {
                                if (EntryText_2.sip_OnaylayanKulNo != 0)
                                {
                                    evrakgoster = true;
                                }
                                else
                                {
                                    evrakgoster = false;
                                    siparisteOnaylanmamisSatirVar = true;
                                }
                            }
                        }

                        if (EntryText_2.sip_kapat_fl == true)
                        {
                            evrakgoster = false;
                            siparisteVazgecilenSatirVar = true;
                        }

                        switch (EntryText_2.sip_birim_pntr)
                        {
                            case 1:
                                if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim1Karsilayabilir")._GetBoolean == false)
                                {
                                    evrakgoster = false;
                                }
                                break;
                            case 2:
                                if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim2Karsilayabilir")._GetBoolean == false)
                                {
                                    evrakgoster = false;
                                }
                                break;
                            case 3:
                                if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim3Karsilayabilir")._GetBoolean == false)
                                {
                                    evrakgoster = false;
                                }
                                break;
                            case 4:
                                if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim4Karsilayabilir")._GetBoolean == false)
                                {
                                    evrakgoster = false;
                                }
                                break;
                        }

                        // Minimum-unit rule. Values 1, 2 and 3 compare the remaining amount with
                        // the negated sto_birim2, birim3 or birim4 coefficient. Example: remaining
                        // 8 with sto_birim2_katsayi -12 gives 12, and since 8 < 12 the line is
                        // dropped, while a remaining 24 stays. Any other value skips the rule.
                        switch (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaKarsilayabilecegiMinimumBirim")._GetInt)
                        {
                            case 1:
                                {
                                    double siparisMiktari = EntryText_2.sip_miktar - EntryText_2.sip_teslim_miktar;
                                    double karsilanamayacakMiktar = EntryText_2.sto_birim2_katsayi * -1;
                                    if (siparisMiktari < karsilanamayacakMiktar)
                                    {
                                        evrakgoster = false;
                                    }
                                    break;
                                }
                            case 2:
                                {
                                    double siparisMiktari = EntryText_2.sip_miktar - EntryText_2.sip_teslim_miktar;
                                    double karsilanamayacakMiktar = EntryText_2.sto_birim3_katsayi * -1;
                                    if (siparisMiktari < karsilanamayacakMiktar)
                                    {
                                        evrakgoster = false;
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    double siparisMiktari = EntryText_2.sip_miktar - EntryText_2.sip_teslim_miktar;
                                    double karsilanamayacakMiktar = EntryText_2.sto_birim4_katsayi * -1;
                                    if (siparisMiktari < karsilanamayacakMiktar)
                                    {
                                        evrakgoster = false;
                                    }
                                    break;
                                }
                        }

                        if (evrakgoster)
                        {
                            sipevraksatirlari.Add(EntryText_2);
                        }
                    }
                    gonderilenevraklar.Add(EntryText.sip_evrakno_seri + "-" + EntryText.sip_evrakno_sira.ToString());
                }

            }
            // All collected lines go in at once, and the call is made even when none qualified.
            _evrakgirisi._evrak.AddSiparisHareketi(sipevraksatirlari, true);

            // Header fields come from the first qualifying line, so with several documents the
            // first one's payment plan, project and responsibility center win, while the
            // descriptions come from the last document loaded.
            if (sipevraksatirlari.Count > 0)
            {
                
                bool evrakaciklamalarisiparisten = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaAciklamaSiparistenGetir")._GetBoolean;
                bool evrakprojesisiparisten = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaProjeSiparistenGetir")._GetBoolean;
                bool evraksorumlulukmerkezisisiparisten = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaSorumlulukMerkeziSiparistenGetir")._GetBoolean;

                if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaOdemePlaniSiparistenGetir")._GetBoolean)
                {
                    _evrakgirisi._evrak.SetOdemePlani(sipevraksatirlari[0].sip_opno);
                }

                // Only non-empty description texts overwrite the document's; empty ones keep the
                // existing value.
                if (evrakaciklamalarisiparisten)
                {
                    if (aciklama1 != "")
                    {
                        _evrakgirisi._evrak.SetAciklama1(aciklama1);
                    }

                    if (aciklama2 != "")
                    {
                        _evrakgirisi._evrak.SetAciklama2(aciklama2);
                    }

                    if (aciklama3 != "")
                    {
                        _evrakgirisi._evrak.SetAciklama3(aciklama3);
                    }

                    if (aciklama4 != "")
                    {
                        _evrakgirisi._evrak.SetAciklama4(aciklama4);
                    }

                    if (aciklama5 != "")
                    {
                        _evrakgirisi._evrak.SetAciklama5(aciklama5);
                    }

                    if (aciklama6 != "")
                    {
                        _evrakgirisi._evrak.SetAciklama6(aciklama6);
                    }

                    if (aciklama7 != "")
                    {
                        _evrakgirisi._evrak.SetAciklama7(aciklama7);
                    }

                    if (aciklama8 != "")
                    {
                        _evrakgirisi._evrak.SetAciklama8(aciklama8);
                    }

                    if (aciklama9 != "")
                    {
                        _evrakgirisi._evrak.SetAciklama9(aciklama9);
                    }

                    if (aciklama10 != "")
                    {
                        _evrakgirisi._evrak.SetAciklama10(aciklama10);
                    }

                }

                // Project and responsibility center are set only when their parameter is on and
                // the line carries a non-empty code.
                if (evrakprojesisiparisten && sipevraksatirlari[0].sip_projekodu != "")
                {
                    _evrakgirisi._evrak.SetProje(ProjeSqlite.GetProje(sipevraksatirlari[0].sip_projekodu));
                }

                if (evraksorumlulukmerkezisisiparisten && sipevraksatirlari[0].sip_stok_sormerk != "")
                {
                    _evrakgirisi._evrak.SetSorumlulukMerkezi(SorumlulukMerkeziSqlite.GetSorumlulukMerkezi(sipevraksatirlari[0].sip_stok_sormerk));
                }
            }

            if (siparisteOnaylanmamisSatirVar)
            {
                UserDialogs.Instance.Toast(AppResource.evrakgirisi_sipariste_onaylanmamis_satirlar_var, TimeSpan.FromSeconds(2));
            }
            if (siparisteVazgecilenSatirVar)
            {
                UserDialogs.Instance.Toast(AppResource.evrakgirisi_sipariste_vazgecilen_satirlar_var, TimeSpan.FromSeconds(2));
            }

            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Only the first selected item is used, since this popup was opened with MultiSelect
        /// false. The loading dialog is shown here and hidden by the task's completion handler. The
        /// popup is disposed while the fetch is still running.
        /// </summary>
        private void Evraksecimi_OnDepolarArasiSiparisEvrakSelected(DepolarArasiSiparisEvrakSecimi sender, string Tag, List<SiparisEvrakListItem> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            UserDialogs.Instance.ShowLoading(AppResource.genel_lutfen_bekleyiniz);
            Task.Run(() =>
            {

                task_get_depolar_arasi_siparis_evrak = new GetDepolarArasiSiparisEvrakTask();
                task_get_depolar_arasi_siparis_evrak.OnGetDepolarArasiSiparisEvrakTaskBitti += new GetDepolarArasiSiparisEvrakTask.GetDepolarArasiSiparisEvrakTaskBittiHandler(this.Task_get_depolar_arasi_siparis_evrak_OnGetDepolarArasiSiparisEvrakTaskBitti);

                task_get_depolar_arasi_siparis_evrak.Baslat(SelectedItem[0].sip_evrakno_seri, SelectedItem[0].sip_evrakno_sira);

            });
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Completion of the inter-warehouse order fetch, posted to the main thread. An answer
        /// starting with "Hata" ends it without touching the document.
        /// </summary>
        private void Task_get_depolar_arasi_siparis_evrak_OnGetDepolarArasiSiparisEvrakTaskBitti(object sender, string Cevap, Evrak evrak)
        {

            Device.BeginInvokeOnMainThread(() =>
              {
                  try
                  {
                      UserDialogs.Instance.HideLoading();
                  }
                  catch
                  {

                  }

                  List<DEPOLAR_ARASI_SIPARISLER> sipevraksatirlari = new List<DEPOLAR_ARASI_SIPARISLER>();

                  if (Cevap.StartsWith("Hata"))
                  {
                      _evrakgirisi.HataGoster(AppResource.genel_hata, Cevap);
                      return;
                  }

                  // The duplicate test compares the loaded document's first-line series and number
                  // with the lines already on the document; a match shows an error and adds
                  // nothing.
                  if (_evrakgirisi._evrak.GetDepolarArasiSiparisHareketleri().Count > 0)
                  {
                      bool siparisDahaOnceEklenmis = false;
                      foreach (DEPOLAR_ARASI_SIPARISLER item in _evrakgirisi._evrak.GetDepolarArasiSiparisHareketleri())
                      {
                          if (evrak.GetDepolarArasiSiparisHareketleri()[0].ssip_evrakno_seri == item.ssip_evrakno_seri && evrak.GetDepolarArasiSiparisHareketleri()[0].ssip_evrakno_sira == item.ssip_evrakno_sira)
                          {
                              siparisDahaOnceEklenmis = true;
                              break;
                          }
                      }
                      if (siparisDahaOnceEklenmis)
                      {
                          _evrakgirisi.HataGoster(AppResource.evrakgirisi_siparis_daha_once_eklenmis, AppResource.evrakgirisi_siparis_daha_once_eklenmis);
                          return;
                      }
                  }

                  foreach (DEPOLAR_ARASI_SIPARISLER EntryText in evrak.GetDepolarArasiSiparisHareketleri())
                  {
                      bool evrakgoster = false;

                      // Only the remaining quantity and the unit permissions decide here. The
                      // approval, closed and minimum-unit rules of the customer and supplier order
                      // paths are not applied.
                      if (EntryText.ssip_miktar != EntryText.ssip_teslim_miktar)
                      {
                          evrakgoster = true;
                      }
                      else
                      {
                          evrakgoster = false;
                      }

                      switch (EntryText.ssip_birim_pntr)
                      {
                          case 1:
                              if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim1Karsilayabilir")._GetBoolean == false)
                              {
                                  evrakgoster = false;
                              }
                              break;
                          case 2:
                              if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim2Karsilayabilir")._GetBoolean == false)
                              {
                                  evrakgoster = false;
                              }
                              break;
                          case 3:
                              if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim3Karsilayabilir")._GetBoolean == false)
                              {
                                  evrakgoster = false;
                              }
                              break;
                          case 4:
                              if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBirim4Karsilayabilir")._GetBoolean == false)
                              {
                                  evrakgoster = false;
                              }
                              break;
                      }

                      if (evrakgoster)
                      {
                          sipevraksatirlari.Add(EntryText);
                      }

                  }
                  // All qualifying lines are added in one call, even when the list is empty.
                  _evrakgirisi._evrak.AddDepolarArasiSiparisHareketi(sipevraksatirlari, true);
              });
        }
    }
}
