/*
 * Renders one offline transfer record as a list cell: its transfer status, record type,
 * series-number, account, document total, error text and e-document messages. The constructor
 * builds every label once and places them in a horizontal body stack, which sits inside a vertical
 * outer stack. OnBindingContextChanged then colours the body by transfer status and rewrites label
 * texts and visibility for the record's type. For some types it deserializes the stored byte
 * payload. Each branch sets only the labels it touches, so any label a branch leaves alone keeps
 * the text and visibility from the previous binding.
 */
using System.Globalization;
using System.IO;
using Xamarin.Forms;
using Fenvelia.Mikro;
using Fenvelia.Mikro.Enumler;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    /// <summary>
    /// A ViewCell whose labels are filled from an Evraklar.OfflineEvrakV2 binding context rather
    /// than through data bindings.
    /// </summary>
    public class KayitHikayesiCell : ViewCell
    {
        /// <summary>
        /// Outer vertical container; it becomes the cell's View and holds only s_govde.
        /// </summary>
        StackLayout s_butun;
        /// <summary>
        /// Horizontal row that holds every label; its background colour encodes the transfer
        /// status.
        /// </summary>
        StackLayout s_govde;
        /// <summary>
        /// Each label starts with a fixed caption that stays until a binding overwrites or hides
        /// it.
        /// </summary>
        Label l_aktarimdurumu;
        Label l_tipi;
        Label l_serisira;
        Label l_cari;
        Label l_evraktutari;
        Label l_hata;
        Label l_emikromesaji;
        Label l_emikromesaji2;

        public KayitHikayesiCell()
        {

            // Zero padding on the outer stack lets the coloured body reach the cell edges.
            s_butun = new StackLayout();
            s_butun.Spacing = 3;
            s_butun.Orientation = StackOrientation.Vertical;
            s_butun.Padding = new Thickness(0);
            s_butun.HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true);
            s_butun.VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true);

            // Thickness(5, 2) gives 5 units of horizontal and 2 of vertical padding, and that
            // padding area is coloured too because the colour is set on this stack.
            s_govde = new StackLayout();
            s_govde.Spacing = 3;
            s_govde.Orientation = StackOrientation.Horizontal;
            s_govde.Padding = new Thickness(5, 2);
            s_govde.HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true);
            s_govde.VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true);

            // The status label is the only bold one, so it stands out as the row's heading.
            l_aktarimdurumu = new Label();
            l_aktarimdurumu.TextColor = Color.FromHex("#111111");
            l_aktarimdurumu.FontSize = 14;
            l_aktarimdurumu.FontAttributes = FontAttributes.Bold;
            l_aktarimdurumu.HorizontalTextAlignment = TextAlignment.Start;
            l_aktarimdurumu.Text = "Aktarım durumu : ";
            s_govde.Children.Add(l_aktarimdurumu);

            l_tipi = new Label();
            l_tipi.TextColor = Color.FromHex("#111111");
            l_tipi.FontSize = 14;
            l_tipi.HorizontalTextAlignment = TextAlignment.Start;
            l_tipi.Text = "Tipi : ";
            s_govde.Children.Add(l_tipi);

            l_serisira = new Label();
            l_serisira.TextColor = Color.FromHex("#111111");
            l_serisira.FontSize = 14;
            l_serisira.HorizontalTextAlignment = TextAlignment.Start;
            l_serisira.Text = "Seri-sıra : ";
            s_govde.Children.Add(l_serisira);

            l_cari = new Label();
            l_cari.TextColor = Color.FromHex("#111111");
            l_cari.FontSize = 14;
            l_cari.HorizontalTextAlignment = TextAlignment.Start;
            l_cari.Text = "Cari : ";
            s_govde.Children.Add(l_cari);

            l_evraktutari = new Label();
            l_evraktutari.TextColor = Color.FromHex("#111111");
            l_evraktutari.FontSize = 14;
            l_evraktutari.HorizontalTextAlignment = TextAlignment.Start;
            l_evraktutari.Text = "Evrak tutarı : ";
            s_govde.Children.Add(l_evraktutari);

            l_hata = new Label();
            l_hata.TextColor = Color.FromHex("#111111");
            l_hata.FontSize = 14;
            l_hata.HorizontalTextAlignment = TextAlignment.Start;
            l_hata.Text = "Hata : ";
            s_govde.Children.Add(l_hata);

            l_emikromesaji = new Label();
            l_emikromesaji.TextColor = Color.FromHex("#111111");
            l_emikromesaji.FontSize = 14;
            l_emikromesaji.HorizontalTextAlignment = TextAlignment.Start;
            // This caption is replaced only in the EVRAK branch when the document carries a send
            // message.
            l_emikromesaji.Text = "E-Dorlaria : ";
            s_govde.Children.Add(l_emikromesaji);

            l_emikromesaji2 = new Label();
            l_emikromesaji2.TextColor = Color.FromHex("#111111");
            l_emikromesaji2.FontSize = 14;
            l_emikromesaji2.HorizontalTextAlignment = TextAlignment.Start;
            l_emikromesaji2.Text = "E-Dorlaria Validasyon mesajı : ";
            s_govde.Children.Add(l_emikromesaji2);

            // The body must be added before the outer stack is assigned as View, so the cell shows
            // its labels.
            s_butun.Children.Add(s_govde);
            View = s_butun;
        }
        /// <summary>
        /// Runs whenever a new item is bound, after base handling. A context that is null or of
        /// another type leaves the cell as it was.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var item = this.BindingContext as Evraklar.OfflineEvrakV2;

            if (item != null)
            {

                // Status colours: pale yellow for HATA, green for transferred to server, light
                // blue for awaiting transfer, red for the not-handled server state.
                switch (item.AktarimDurumu)
                {
                    case Evraklar.enum_EvrakAktarimDurumu.HATA:
                        s_govde.BackgroundColor = Color.FromRgb(255, 235, 154);
                        break;

                    case Evraklar.enum_EvrakAktarimDurumu.SUNUCUYA_HAVALE_EDILDI:
                        s_govde.BackgroundColor = Color.FromRgb(159, 255, 154);
                        break;

                    case Evraklar.enum_EvrakAktarimDurumu.AKTARIM_BEKLIYOR:
                        s_govde.BackgroundColor = Color.FromRgb(154, 242, 255);
                        break;

                    case Evraklar.enum_EvrakAktarimDurumu.SUNUCUYA_HAVALE_ILGILENILMEDI:
                        s_govde.BackgroundColor = Color.FromRgb(255, 154, 154);
                        break;

                    default:
                        break;
                }

                // Only transferred records append AktarilmaTarihi, formatted as day.month.year
                // with 24-hour time in parentheses after the localized status.
                if (item.AktarimDurumu == Evraklar.enum_EvrakAktarimDurumu.SUNUCUYA_HAVALE_EDILDI)
                    l_aktarimdurumu.Text = AppResource.evrak_aktarim_durumu + " : " + EnumUtility.EnumToLocalizedString(item.AktarimDurumu) + " (" + item.AktarilmaTarihi.ToString("dd.MM.yyyy HH:mm:ss") + ")";
                else
                    l_aktarimdurumu.Text = AppResource.evrak_aktarim_durumu + " : " + EnumUtility.EnumToLocalizedString(item.AktarimDurumu);

                // Each record type decides which detail labels are visible and what they show; the
                // status and error labels are handled outside this switch.
                switch (item.Tipi)
                {
                    // Account-add, salesperson-add, stock-movement and MisafirDevir records show
                    // only their localized type and hide every detail label.
                    case enum_AndroidAktarimTipi.CariEkle:
                        l_tipi.Text = AppResource.genel_tipi + " : " + EnumUtility.EnumToLocalizedString(item.Tipi);
                        l_serisira.IsVisible = false;
                        l_cari.IsVisible = false;
                        l_evraktutari.IsVisible = false;
                        l_emikromesaji.IsVisible = false;
                        l_emikromesaji2.IsVisible = false;
                        break;

                    case enum_AndroidAktarimTipi.SatisElemaniEkle:
                        l_tipi.Text = AppResource.genel_tipi + " : " + EnumUtility.EnumToLocalizedString(item.Tipi);
                        l_serisira.IsVisible = false;
                        l_cari.IsVisible = false;
                        l_evraktutari.IsVisible = false;
                        l_emikromesaji.IsVisible = false;
                        l_emikromesaji2.IsVisible = false;
                        break;

                    case enum_AndroidAktarimTipi.StokGirisCikislarEkle:
                        l_tipi.Text = AppResource.genel_tipi + " : " + EnumUtility.EnumToLocalizedString(item.Tipi);
                        l_serisira.IsVisible = false;
                        l_cari.IsVisible = false;
                        l_evraktutari.IsVisible = false;
                        l_emikromesaji.IsVisible = false;
                        l_emikromesaji2.IsVisible = false;
                        break;

                    case enum_AndroidAktarimTipi.MisafirDevir:
                        l_tipi.Text = AppResource.genel_tipi + " : " + EnumUtility.EnumToLocalizedString(item.Tipi);
                        l_serisira.IsVisible = false;
                        l_cari.IsVisible = false;
                        l_evraktutari.IsVisible = false;
                        l_emikromesaji.IsVisible = false;
                        l_emikromesaji2.IsVisible = false;
                        break;

                    case enum_AndroidAktarimTipi.CariGuncelle:
                        // The pre-built empty Cari is what gets displayed if ReadFromByteArray
                        // throws, so the account label is still written.
                        CariHesaplar.Cari cari = new CariHesaplar.Cari();
                        try
                        {
                            cari = CariHesaplar.Cari.ReadFromByteArray(item.Evrak);
                        }
                        catch { }
                        l_tipi.Text = AppResource.genel_tipi + " : " + EnumUtility.EnumToLocalizedString(item.Tipi);
                        l_serisira.IsVisible = false;
                        l_cari.Text = AppResource.anamenu_cari + " : " + cari.cari_unvan1 + " " + cari.cari_unvan2;
                        l_cari.IsVisible = true;
                        l_evraktutari.IsVisible = false;
                        l_emikromesaji.IsVisible = false;
                        l_emikromesaji2.IsVisible = false;
                        break;

                    // The whole EVRAK branch is inside one try. If parsing or any label step
                    // throws, the catch rewrites only the type text, and the remaining labels keep
                    // their earlier state.
                    case enum_AndroidAktarimTipi.EVRAK:
                        try
                        {
                            Evraklar.Evrak evr = Evraklar.Evrak.ReadFromByteArray(item.Evrak);
                            // Seal (MUHURLEME) documents have no series, account or total. They
                            // show the seal opening and closing values in the account label
                            // instead.
                            if (evr.evraktipi != Evraklar.enum_GenelEvrakTipleri.MUHURLEME)
                            {
                                // The type text combines the transfer type with the document's own
                                // type string, for example "Type : EVRAK (invoice kind)".
                                l_tipi.Text = AppResource.genel_tipi + " : " + EnumUtility.EnumToLocalizedString(item.Tipi) + " (" + evr.GetEvrakTipiString() + ")";
                                l_serisira.Text = AppResource.evrak_seri_sira + " : " + evr.EvrakNoSeri + "-" + evr.EvrakNoSira.ToString();
                                l_serisira.IsVisible = true;
                                l_cari.Text = AppResource.anamenu_cari + " : " + evr.cari.cari_unvan1 + " " + evr.cari.cari_unvan2;
                                l_cari.IsVisible = true;
                                // GetYekun's total is formatted with "N" in tr-TR, so 1234.5 shows
                                // as "1.234,50": a dot for thousands, a comma for decimals and two
                                // decimal places.
                                l_evraktutari.Text = AppResource.genel_evrak_tutari + " : " + evr.GetYekun().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR"));
                                l_evraktutari.IsVisible = true;
                                // Both message labels are hidden first and shown again only when
                                // the document carries a send message.
                                l_emikromesaji.IsVisible = false;
                                l_emikromesaji2.IsVisible = false;

                                // A non-empty send message turns both message labels red and shows
                                // the first one.
                                if (evr.EevrakSendDocumentMessage != "")
                                {
                                    l_emikromesaji.TextColor = Color.FromHex("#FF1111");
                                    l_emikromesaji2.TextColor = Color.FromHex("#FF1111");

                                    l_emikromesaji.Text = "E-Dorlaria mesajı : " + evr.EevrakSendDocumentMessage;
                                    l_emikromesaji.IsVisible = true;

                                    // The second label prefers the validation description. If that
                                    // is empty, it falls back to the GIB series-number, and if
                                    // both are empty it stays hidden.
                                    if (evr.EevrakValidationDescription != "")
                                    {
                                        l_emikromesaji2.Text = "E-Dorlaria validasyon mesajı : " + evr.EevrakValidationDescription;
                                        l_emikromesaji2.IsVisible = true;
                                    }
                                    else if (evr.GetEevrakGibSeriSira() != "")
                                    {
                                        l_emikromesaji2.Text = "Gib no : " + evr.GetEevrakGibSeriSira();
                                        l_emikromesaji2.IsVisible = true;
                                    }
                                }
                            }
                            else
                            {
                                // Only the seal range is shown for seal documents; series, total
                                // and message labels are hidden.
                                l_tipi.Text = AppResource.genel_tipi + " : " + EnumUtility.EnumToLocalizedString(item.Tipi) + " (" + evr.GetEvrakTipiString() + ")";
                                l_serisira.IsVisible = false;
                                l_cari.Text = "Mühür Açılış-Kapanış : " + evr.MuhurAcilis + " - " + evr.MuhurKapanis;
                                l_cari.IsVisible = true;
                                l_evraktutari.IsVisible = false;
                                l_emikromesaji.IsVisible = false;
                                l_emikromesaji2.IsVisible = false;
                            }

                            evr = null;
                        }
                        catch
                        {
                            l_tipi.Text = AppResource.genel_tipi + " : " + EnumUtility.EnumToLocalizedString(item.Tipi);
                        }
                        break;

                    // Visit records show the type, then resolve the visited account from the local
                    // SQLite store using the account code read from the payload.
                    case enum_AndroidAktarimTipi.TemsilciZiyaret:
                        l_tipi.Text = AppResource.genel_tipi + " : " + EnumUtility.EnumToLocalizedString(item.Tipi);
                        // If reading the visit from the payload throws, this empty Ziyaret is
                        // used, so the lookup runs with its default account code.
                        Temsilciler.Ziyaret ziy = new Temsilciler.Ziyaret();
                        try
                        {
                            // The payload bytes are wrapped in a MemoryStream because Ziyaret is
                            // read from a stream rather than a byte array.
                            MemoryStream ms = new MemoryStream(item.Evrak);
                            ziy = Temsilciler.Ziyaret.ReadFromStream(ms);
                            ms.Close();
                            ms.Dispose();
                        }
                        catch { }
                        l_serisira.IsVisible = false;
                        l_evraktutari.IsVisible = false;

                        bool CariKartAramasiYapilsinMi = false;
                        // The user parameter TemsilciCariKartMiAdresMi equal to 1 switches the
                        // lookup to account-card search; any other value leaves it false.
                        if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1) { CariKartAramasiYapilsinMi = true; }
                        // The lookup also receives the user's CariPersonelKodu parameter; the
                        // returned account's two title fields form the account label.
                        CariHesaplar.Cari cariz = CariHesaplar.CariSqlite.GetCariByCariKod(ziy.zyrt_Cari_Kodu, CariKartAramasiYapilsinMi, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
                        l_cari.Text = AppResource.anamenu_cari + " : " + cariz.cari_unvan1 + " " + cariz.cari_unvan2;
                        l_cari.IsVisible = true;

                        l_emikromesaji.IsVisible = false;
                        l_emikromesaji2.IsVisible = false;

                        cariz = null;
                        break;

                    // Other record types leave every label as it was.
                    default:
                        break;
                }

                // The error label is shown only when HataString is non-empty, and it is hidden
                // otherwise so an earlier record's error does not remain.
                if (item.HataString != "")
                {
                    l_hata.Text = AppResource.genel_hata + " : " + item.HataString;
                    l_hata.IsVisible = true;
                }
                else
                {
                    l_hata.IsVisible = false;
                }
            }
        }
    }
}
