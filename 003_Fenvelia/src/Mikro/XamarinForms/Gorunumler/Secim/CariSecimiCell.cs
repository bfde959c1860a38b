/*
 * Builds one row of a customer-account selection list as a vertical stack of labels, then fills
 * those labels from a CariListItem whenever the cell's binding context changes. The constructor
 * decides once, from the settings it is given, which labels exist, and reads three user
 * parameters. The binding handler writes only to labels that were created. Lock status, e-invoice
 * status and balances come from CariSqlite on the first bind of an item and are cached on that
 * item through its "Bulundu" flags, so binding the same item again does not query again. Balances
 * are shown as absolute values, coloured and tagged by their sign.
 */
using System;
using System.Globalization;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Fenvelia.Mikro;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.CariHesaplar;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    /// <summary>
    /// Settings flags are read only in the constructor, so changing them after the cell is built
    /// neither adds nor removes labels.
    /// </summary>
    public class CariSecimiCell : ViewCell
    {
        // GENEL
        CariSecimiSettings _settings = null;

        // ANA YAPI
        Xamarin.Forms.StackLayout s_butun = null;

        // SATIR KITLAR
        Xamarin.Forms.Label l_kod = null;
        Xamarin.Forms.Label l_isim = null;
        Xamarin.Forms.Label l_tipi = null;
        Xamarin.Forms.Label l_hareket_tipi = null;
        /// <summary>
        /// Exists only when e-invoice support is on; the bind handler checks the same settings flag
        /// instead of checking for null.
        /// </summary>
        Xamarin.Forms.Label l_efatura_bilgisi = null;
        /// <summary>
        /// The three balance labels belong to currency groups 0, 1 and 2 of the account; all three
        /// exist together or not at all, decided by one settings flag that the bind handler checks
        /// again before using them.
        /// </summary>
        Xamarin.Forms.Label l_bakiye_grup0 = null;
        Xamarin.Forms.Label l_bakiye_grup1 = null;
        Xamarin.Forms.Label l_bakiye_grup2 = null;

        /// <summary>
        /// Filled from user parameters in the constructor, so a parameter change reaches only cells
        /// created after it.
        /// </summary>
        bool ListelemeCariUnvan1Goster;
        bool ListelemeCariUnvan2Goster;
        bool CariListelemeBakiyeIrsaliyeDahilMi;

        /// <summary>
        /// Labels are added in a fixed top-to-bottom order: code, name, type, movement type,
        /// e-invoice tag, then balance groups 0 to 2. The type and movement-type labels are created
        /// whatever the settings.
        /// </summary>
        public CariSecimiCell(CariSecimiSettings settings)
        {
            _settings = settings;

            s_butun = new Xamarin.Forms.StackLayout();
            s_butun.Spacing = 3;
            s_butun.Orientation = Xamarin.Forms.StackOrientation.Vertical;
            s_butun.Padding = new Xamarin.Forms.Thickness(8, 10, 8, 10);
            s_butun.HorizontalOptions = new Xamarin.Forms.LayoutOptions(Xamarin.Forms.LayoutAlignment.Fill, true);
            s_butun.VerticalOptions = new Xamarin.Forms.LayoutOptions(Xamarin.Forms.LayoutAlignment.Fill, true);

            // Read once per cell construction; Unvan1 and Unvan2 choose which title parts make up
            // the name text, and the third adds GetFaturalasmamisIrsaliyeTutari amounts to each
            // shown balance.
            ListelemeCariUnvan1Goster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariUnvan1Goster")._GetBoolean;
            ListelemeCariUnvan2Goster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariUnvan2Goster")._GetBoolean;
            CariListelemeBakiyeIrsaliyeDahilMi = AppBase.KullaniciParametreleri._GetParametre("CariListelemeBakiyeIrsaliyeDahilMi")._GetBoolean;

            if (settings._ListelemeCariKoduGoster)
            {
                l_kod = new Xamarin.Forms.Label();

                l_kod.TextColor = Xamarin.Forms.Color.FromHex("#202020");
                l_kod.FontSize = 10;
                l_kod.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start;

                s_butun.Children.Add(l_kod);
            }

            if (settings._ListelemeCariIsmiGoster)
            {
                l_isim = new Xamarin.Forms.Label();

                l_isim.TextColor = Xamarin.Forms.Color.FromHex("#202020");
                l_isim.FontSize = 14;
                l_isim.FontAttributes = Xamarin.Forms.FontAttributes.Bold;
                l_isim.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start;

                s_butun.Children.Add(l_isim);
            }

            l_tipi = new Xamarin.Forms.Label();

            l_tipi.TextColor = Xamarin.Forms.Color.FromHex("#202020");
            l_tipi.FontSize = 10;
            l_tipi.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start;

            s_butun.Children.Add(l_tipi);

            l_hareket_tipi = new Xamarin.Forms.Label();

            l_hareket_tipi.TextColor = Xamarin.Forms.Color.FromHex("#202020");
            l_hareket_tipi.FontSize = 10;
            l_hareket_tipi.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start;

            s_butun.Children.Add(l_hareket_tipi);

            if (settings._EFaturaAktif)
            {
                l_efatura_bilgisi = new Xamarin.Forms.Label();

                // The text is fixed here; binding changes only IsVisible, depending on whether the
                // bound account is an e-invoice account.
                l_efatura_bilgisi.Text = "e-Fatura";
                l_efatura_bilgisi.TextColor = Xamarin.Forms.Color.FromHex("#FF0000");
                l_efatura_bilgisi.FontSize = 10;
                l_efatura_bilgisi.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Start;

                s_butun.Children.Add(l_efatura_bilgisi);
            }

            if (settings._ListelemeCariBakiyeGoster)
            {
                l_bakiye_grup0 = new Xamarin.Forms.Label();

                l_bakiye_grup0.TextColor = Xamarin.Forms.Color.FromHex("#FF0000");
                l_bakiye_grup0.FontSize = 12;
                l_bakiye_grup0.FontAttributes = Xamarin.Forms.FontAttributes.Bold;
                // Balance lines are end-aligned, unlike the other labels, which start-align.
                l_bakiye_grup0.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.End;

                s_butun.Children.Add(l_bakiye_grup0);
            }

            if (settings._ListelemeCariBakiyeGoster)
            {
                l_bakiye_grup1 = new Xamarin.Forms.Label();

                l_bakiye_grup1.TextColor = Xamarin.Forms.Color.FromHex("#FF0000");
                l_bakiye_grup1.FontSize = 12;
                l_bakiye_grup1.FontAttributes = Xamarin.Forms.FontAttributes.Bold;
                l_bakiye_grup1.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.End;

                s_butun.Children.Add(l_bakiye_grup1);
            }

            if (settings._ListelemeCariBakiyeGoster)
            {
                l_bakiye_grup2 = new Xamarin.Forms.Label();

                l_bakiye_grup2.TextColor = Xamarin.Forms.Color.FromHex("#FF0000");
                l_bakiye_grup2.FontSize = 12;
                l_bakiye_grup2.FontAttributes = Xamarin.Forms.FontAttributes.Bold;
                l_bakiye_grup2.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.End;

                s_butun.Children.Add(l_bakiye_grup2);
            }

            this.View = s_butun;
        }

        /// <summary>
        /// Runs each time the list assigns an item to this cell, including when a recycled cell is
        /// reused. If the context is not a CariListItem, or is null, nothing is written and the
        /// labels keep the previous item's text.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var item = this.BindingContext as CariListItem;

            if (item != null)
            {
                if (l_kod != null)
                {
                    l_kod.Text = item.cari_kod;
                }

                if (l_isim != null)
                {
                    // The name gets this default colour and switches to red only when
                    // KilitliCarileriKirmiziGoster is set and the account is locked.
                    Xamarin.Forms.Color renk_unvan = Xamarin.Forms.Color.FromHex("007dac");

                    if (_settings._KilitliCarileriKirmiziGoster)
                    {
                        // Lock status is queried once per item; KilitliMiBulundu marks the cached
                        // value, so later binds of the same item skip the database call.
                        if (item.KilitliMiBulundu == false)
                        {
                            item.KilitliMi = CariSqlite.GetKilitliMi(item.cari_kod);
                            item.KilitliMiBulundu = true;
                        }

                        if (item.KilitliMi)
                        {
                            renk_unvan = Xamarin.Forms.Color.FromHex("FF0000");
                        }
                    }

                    // With both parameters on, "ABC" and "Ltd" give "ABC Ltd". With only Unvan1
                    // on, a trailing space remains. With both off, the label shows an empty
                    // string.
                    string unvan_ismi = "";

                    if (ListelemeCariUnvan1Goster)
                    {
                        unvan_ismi = item.cari_unvan1 + " ";
                    }
                    if (ListelemeCariUnvan2Goster)
                    {
                        unvan_ismi = unvan_ismi + item.cari_unvan2;
                    }

                    l_isim.Text = unvan_ismi;
                    l_isim.TextColor = renk_unvan;
                }

                if (l_tipi != null)
                {
                    l_tipi.Text = Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(item.cari_tipi);
                }

                if (l_hareket_tipi != null)
                {
                    l_hareket_tipi.Text = Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(item.cari_hareket_tipi);
                }

                // The e-invoice flag is cached the same way as the lock flag. IsVisible is set in
                // both branches because a reused cell may still show the tag from the item it held
                // before.
                if (_settings._EFaturaAktif)
                {
                    if (item.EFaturaCarisiMiBulundu == false)
                    {
                        item.EFaturaCarisiMi = CariSqlite.GetEFaturaCarisiMi(item.cari_kod);
                        item.EFaturaCarisiMiBulundu = true;
                    }

                    if (item.EFaturaCarisiMi)
                    {
                        l_efatura_bilgisi.IsVisible = true;
                    }
                    else
                    {
                        l_efatura_bilgisi.IsVisible = false;
                    }
                }

                // Balances are computed once per item. BakiyeBulundu is set only after every used
                // group is filled, so it covers all three groups together.
                if (_settings._ListelemeCariBakiyeGoster)
                {
                    if (item.BakiyeBulundu == false)
                    {
                        // Group 0 is queried whenever balances are shown. The -1, -1, false, ""
                        // arguments are the same in every balance and dispatch-note call here, and
                        // only the group index 0, 1 or 2 changes.
                        item.Bakiye_Grup0 = CariSqlite.GetBakiye(item.cari_kod, 0, -1, -1, false, "", _settings.OzetTablodanOku);

                        if (CariListelemeBakiyeIrsaliyeDahilMi)
                        {
                            item.Bakiye_Grup0 += CariSqlite.GetFaturalasmamisIrsaliyeTutari(
                                item.cari_kod, item.cari_doviz_cinsi0, item.cari_doviz_cinsi1, item.cari_doviz_cinsi2,
                                0, -1, -1, false, "");
                        }

                        // A currency code of 255 marks an unused group: its balance is not
                        // queried, Bakiye_Grup1 is left unassigned, and the label is hidden
                        // further down.
                        if (item.cari_doviz_cinsi1 != 255)
                        {
                            item.Bakiye_Grup1 = CariSqlite.GetBakiye(item.cari_kod, 1, -1, -1, false, "", _settings.OzetTablodanOku);

                            if (CariListelemeBakiyeIrsaliyeDahilMi)
                            {
                                item.Bakiye_Grup1 += CariSqlite.GetFaturalasmamisIrsaliyeTutari(
                                    item.cari_kod, item.cari_doviz_cinsi0, item.cari_doviz_cinsi1, item.cari_doviz_cinsi2,
                                    1, -1, -1, false, "");
                            }
                        }

                        if (item.cari_doviz_cinsi2 != 255)
                        {
                            item.Bakiye_Grup2 = CariSqlite.GetBakiye(item.cari_kod, 2, -1, -1, false, "", _settings.OzetTablodanOku);

                            if (CariListelemeBakiyeIrsaliyeDahilMi)
                            {
                                item.Bakiye_Grup2 += CariSqlite.GetFaturalasmamisIrsaliyeTutari(
                                    item.cari_kod, item.cari_doviz_cinsi0, item.cari_doviz_cinsi1, item.cari_doviz_cinsi2,
                                    2, -1, -1, false, "");
                            }
                        }

                        item.BakiyeBulundu = true;
                    }

                    Xamarin.Forms.Color bakiye_rengi;

                    // Sign rules: a negative balance is shown as its absolute value with the
                    // alacakli tag in green; a positive one with the borclu tag in red; zero with
                    // no tag in grey. For example, -1500.5 becomes 1500.5 and is formatted as
                    // "1.500,50", followed by the symbol and the alacakli text.
                    var bakiye_degeri = item.Bakiye_Grup0;
                    string dagitim_str = "";

                    if (item.Bakiye_Grup0 < 0)
                    {
                        bakiye_degeri = -1 * item.Bakiye_Grup0;
                        dagitim_str = "(" + AppResource.genel_alacakli + ")";
                        bakiye_rengi = Xamarin.Forms.Color.FromHex("438f00"); // Yesil
                    }
                    else
                    {
                        bakiye_degeri = item.Bakiye_Grup0;

                        if (item.Bakiye_Grup0 == 0)
                        {
                            dagitim_str = "";
                            bakiye_rengi = Xamarin.Forms.Color.FromHex("373737"); // Gri 
                        }
                        else
                        {
                            bakiye_rengi = Xamarin.Forms.Color.FromHex("FF0000"); // Kirmizi
                            dagitim_str = "(" + AppResource.genel_borclu + ")";
                        }
                    }

                    // The result reads amount, space, currency symbol, space, tag. The "N" format
                    // with tr-TR uses "." for thousands and "," for decimals, with two decimals. A
                    // zero balance leaves a trailing space because its tag is empty.
                    l_bakiye_grup0.Text = String.Format("{0} " +
                        AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(item.cari_doviz_cinsi0).Kur_sembol +
                        " {1}"
                        , bakiye_degeri.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")), dagitim_str);

                    l_bakiye_grup0.TextColor = bakiye_rengi;

                    // Groups 1 and 2 repeat the group 0 rules with their own currency codes. They
                    // set IsVisible in both branches so a reused cell does not keep a line from
                    // the previous item.
                    if (item.cari_doviz_cinsi1 != 255)
                    {
                        bakiye_degeri = item.Bakiye_Grup1;
                        dagitim_str = "";

                        if (item.Bakiye_Grup1 < 0)
                        {
                            bakiye_degeri = -1 * item.Bakiye_Grup1;
                            dagitim_str = "(" + AppResource.genel_alacakli + ")";
                            bakiye_rengi = Xamarin.Forms.Color.FromHex("438f00"); // Yesil
                        }
                        else
                        {
                            bakiye_degeri = item.Bakiye_Grup1;

                            if (item.Bakiye_Grup1 == 0)
                            {
                                dagitim_str = "";
                                bakiye_rengi = Xamarin.Forms.Color.FromHex("373737"); // Gri 
                            }
                            else
                            {
                                bakiye_rengi = Xamarin.Forms.Color.FromHex("FF0000"); // Kirmizi
                                dagitim_str = "(" + AppResource.genel_borclu + ")";
                            }
                        }

                        l_bakiye_grup1.Text = String.Format("{0} " +
                            AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(item.cari_doviz_cinsi1).Kur_sembol +
                            " {1}"
                            , bakiye_degeri.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")), dagitim_str);

                        l_bakiye_grup1.TextColor = bakiye_rengi;

                        l_bakiye_grup1.IsVisible = true;

                    }
                    else
                    {
                        l_bakiye_grup1.IsVisible = false;
                    }

                    // Group 2 is checked independently of group 1, so group 2 can be visible while
                    // group 1 is hidden.
                    if (item.cari_doviz_cinsi2 != 255)
                    {
                        bakiye_degeri = item.Bakiye_Grup2;
                        dagitim_str = "";

                        if (item.Bakiye_Grup2 < 0)
                        {
                            bakiye_degeri = -1 * item.Bakiye_Grup2;
                            dagitim_str = "(" + AppResource.genel_alacakli + ")";
                            bakiye_rengi = Xamarin.Forms.Color.FromHex("438f00"); // Yesil
                        }
                        else
                        {
                            bakiye_degeri = item.Bakiye_Grup2;

                            if (item.Bakiye_Grup2 == 0)
                            {
                                dagitim_str = "";
                                bakiye_rengi = Xamarin.Forms.Color.FromHex("373737"); // Gri 
                            }
                            else
                            {
                                bakiye_rengi = Xamarin.Forms.Color.FromHex("FF0000"); // Kirmizi
                                dagitim_str = "(" + AppResource.genel_borclu + ")";
                            }
                        }

                        l_bakiye_grup2.Text = String.Format("{0} " +
                            AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(item.cari_doviz_cinsi2).Kur_sembol +
                            " {1}"
                            , bakiye_degeri.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")), dagitim_str);

                        l_bakiye_grup2.TextColor = bakiye_rengi;

                        l_bakiye_grup2.IsVisible = true;
                    }
                    else
                    {
                        l_bakiye_grup2.IsVisible = false;
                    }
                }
            }
        }
    }
}
