/*
 * Renders one customer row of a route list: code, name, type, an optional e-invoice tag, balance,
 * address, distance from the device and a visit-status marker. The constructor reads user
 * parameters once and hides the labels of features that are switched off. OnBindingContextChanged
 * then fills the row from a CariRotaListItem. Values that need a database lookup (locked state,
 * e-invoice status, balance and visited state) are fetched through CariSqlite only when the item's
 * matching *Bulundu flag is false. They are then stored on the item with the flag set, so
 * scrolling back to a row reuses them.
 */
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Utility;
using System;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class CariRotaSecimiCell : ViewCell
    {
        /// <summary>
        /// These flags are read from user parameters once per cell and decide which lookups run in
        /// OnBindingContextChanged.
        /// </summary>
        bool _KilitliCarileriKirmiziGoster;
        bool _ListelemeCariBakiyeGoster;
        bool _EFaturaAktif;
        /// <summary>
        /// Passed to CariSqlite.GetBakiye when the balance is read.
        /// </summary>
        bool _OzetTablodanOku;

        public CariRotaSecimiCell()
        {
            InitializeComponent();
            if (AppBase.KullaniciParametreleri
                ._GetParametre("SenkronizeEt_CARI_HESAP_HAREKETLERI_OZET")
                ._GetBoolean)
            {
                _OzetTablodanOku = true;
            }
            else
            {
                _OzetTablodanOku = false;
            }

            _KilitliCarileriKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKilitlileriKirmiziGoster")._GetBoolean;
            _ListelemeCariBakiyeGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariBakiyeGoster")._GetBoolean;
            _EFaturaAktif = AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean;

            // Labels for disabled features are hidden once here. Of these, only l_efatura_bilgisi
            // is toggled again per item, and only when e-invoice is active.
            if (!AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKoduGoster")._GetBoolean) l_kod.IsVisible = false;
            if (!AppBase.KullaniciParametreleri._GetParametre("ListelemeCariIsmiGoster")._GetBoolean) l_isim.IsVisible = false;
            if (!_ListelemeCariBakiyeGoster) l_bakiye.IsVisible = false;
            if (!_EFaturaAktif) l_efatura_bilgisi.IsVisible = false;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var cari = (BindingContext as CariRotaListItem);
            if (cari != null)
            {
                l_kod.Text = cari.cari_kod;
                l_isim.Text = string.Format("{0} {1}", cari.cari_unvan1, cari.cari_unvan2);

                // The name color is reset to the default on every bind and switched to FF0000 only
                // when lock coloring is on and the customer is locked. This keeps recycled cells
                // from carrying the previous row's color.
                Color _isimcolor = Color.FromHex("007dac");
                if (_KilitliCarileriKirmiziGoster)
                {
                    if (!cari.KilitliMiBulundu)
                    {
                        cari.KilitliMi = CariSqlite.GetKilitliMi(cari.cari_kod);
                        cari.KilitliMiBulundu = true;
                    }
                    if (cari.KilitliMi)
                    {
                        _isimcolor = Color.FromHex("FF0000");
                    }
                }
                l_isim.TextColor = _isimcolor;

                l_tipi.Text = EnumUtility.EnumToLocalizedString(cari.cari_tipi);
                l_hareket_tipi.Text = EnumUtility.EnumToLocalizedString(cari.cari_hareket_tipi);

                if (_EFaturaAktif)
                {
                    if (!cari.EFaturaCarisiMiBulundu)
                    {
                        cari.EFaturaCarisiMi = CariSqlite.GetEFaturaCarisiMi(cari.cari_kod);
                        cari.EFaturaCarisiMiBulundu = true;
                    }
                    if (cari.EFaturaCarisiMi)
                    {
                        l_efatura_bilgisi.IsVisible = true;
                    }
                    else
                    {
                        l_efatura_bilgisi.IsVisible = false;
                    }
                }

                if (_ListelemeCariBakiyeGoster)
                {
                    if (!cari.BakiyeBulundu)
                    {
                        cari.Bakiye = CariSqlite.GetBakiye(cari.cari_kod, -1, -1, -1, false, "", _OzetTablodanOku);
                        cari.BakiyeBulundu = true;
                    }
                    Color _color;
                    var _tutar = cari.Bakiye;
                    string _durum = "";
                    // A negative balance is shown as its absolute value with the creditor caption,
                    // zero with no caption, and a positive value with the debtor caption, each in
                    // its own color.
                    if (cari.Bakiye < 0)
                    {
                        _tutar = (-1 * (cari.Bakiye));
                        _durum = "(" + AppResource.genel_alacakli + ")";
                        _color = Color.FromHex("438f00");
                    }
                    else
                    {
                        _tutar = cari.Bakiye;
                        if (cari.Bakiye == 0)
                        {
                            _durum = "";
                            _color = Color.FromHex("373737");
                        }
                        else
                        {
                            _color = Color.FromHex("FF0000");
                            _durum = "(" + AppResource.genel_borclu + ")";
                        }
                    }

                    // For example, a balance of -1500.5 is formatted with tr-TR "N" as "1.500,50",
                    // followed by the main currency's Kur_sembol and the creditor caption.
                    l_bakiye.Text = String.Format("{0} " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(AppBase._ana_doviz_cinsi).Kur_sembol + " {1}",
                    _tutar.ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")), _durum);
                    l_bakiye.TextColor = _color;
                }

                // The address line appends cari_unvan2 to the displayed address. The special-note
                // label is shown only when the note is not the empty string.
                l_adres.Text = (cari.CariAdres.GosterAdres + " " + cari.cari_unvan2);
                if (cari.CariAdres.adr_ozel_not != "")
                {
                    l_ozel_not.IsVisible = true;
                    l_ozel_not.Text = cari.CariAdres.adr_ozel_not;
                }
                else
                {
                    l_ozel_not.IsVisible = false;
                }

                if (!cari.ZiyaretEdilmisMiBulundu)
                {
                    // The visit check uses the personnel code parameter, the customer code, the
                    // address number and the current date and time.
                    cari.ZiyaretEdilmisMi = CariHesaplar.CariSqlite.GetZiyaretEdilmisMi(AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString,
                   cari.cari_kod, cari.CariAdres.adr_adres_no, DateTime.Now);
                    cari.ZiyaretEdilmisMiBulundu = true;
                }

                // Device coordinates of exactly 0 count as unknown; in that case the distance
                // label is hidden and cleared.
                if (AppBase.Latitude != 0 && AppBase.Longitude != 0)
                {
                    try
                    {
                        // DistanceTo returns kilometers, which are multiplied by 1000 and shown
                        // with no decimals. For example, 1.2345 km becomes 1235, grouped by the
                        // current culture. Any exception from the calculation is swallowed.
                        var mesafe = new Coordinates(AppBase.Latitude, AppBase.Longitude)
                            .DistanceTo(new Coordinates((double)cari.CariAdres.adr_gps_enlem, (double)cari.CariAdres.adr_gps_boylam), UnitOfLength.Kilometers);
                        l_mesafe.IsVisible = true;
                        l_mesafe.Text = (mesafe * 1000).ToString("N0") + " metre";
                    }
                    catch { }
                }
                else
                {
                    l_mesafe.IsVisible = false;
                    l_mesafe.Text = "";
                }

                // The marker's background reflects the cached visit state each time the row is
                // bound.
                if (cari.ZiyaretEdilmisMi)
                {
                    s_ziyaret_durumu.BackgroundColor = Color.Green;
                }
                else
                {
                    s_ziyaret_durumu.BackgroundColor = Color.Red;
                }
            }
        }
    }
}
