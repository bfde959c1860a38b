/*
 * Prepares one stock line for adding to a document from a popup, keeping the stock, its quantity,
 * its unit price and the document's attachments in `_stok.ekleme_bilgileri`. The first constructor
 * loads the stock by code from SQLite, sets the unit pointer, converts the quantity by the unit
 * coefficient, always prices the line, and then copies the variant, batch, serial, project and
 * cost-centre data. The second constructor takes a ready `Stok` and prices it only when asked.
 * `StokFiyatiBul` finds the customer, picks the price-source order by purchase or sale type, gets
 * the price from `StokSqlite`, may add a percentage, and then calls `BirimFiyatEditTextAyarla`.
 */
using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.Stoklar.StokSerino;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Newtonsoft.Json;
using Plugin.SimpleAudioPlayer;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{
    public partial class StokSepeteEkleme : PopupGorunumBase
    {
        public event StokSecimiHandler OnStokSepeteEkle;
        Stoklar.StokSepeteEklemeSettings _settings;
        Fenvelia.Mikro.Evraklar.Evrak _evrak;
        Stok _stok;
        bool _gizligoster;
        /// <summary>
        /// The decimal-digit parameter is stored as a string and is set only by the first
        /// constructor.
        /// </summary>
        string KurusHaneSayisi;
        ISimpleAudioPlayer player;
        Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatListesi _fiyatlistesi;
        public StokSepeteEkleme(ContentPage parent_page, AbsoluteLayout parent_view, Stoklar.StokSepeteEklemeSettings settings, Fenvelia.Mikro.Evraklar.Evrak evrak, string stokkodu, int birim_pntr,
            List<BEDEN_HAREKETLERI> renk_beden_hareketleri, string parti_kodu, int lot_no, List<STOK_SERINO_TANIMLARI> seri_nolari, double Miktar, string barkod)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _settings = settings;
            _evrak = evrak;
            _gizligoster = false;
            KurusHaneSayisi = (AppBase.KullaniciParametreleri._GetParametre("StokListelemeKurusHaneSayisi")._GetInt.ToString());
            player = CrossSimpleAudioPlayer.Current;
            _stok = Fenvelia.Mikro.Stoklar.StokSqlite.GetStok(stokkodu, evrak.GetToptanPerakende());
            
            // A unit pointer of 0 is treated as the first unit, so the switch below can find a
            // coefficient for it.
            if (birim_pntr == 0)
                birim_pntr = 1;

            _stok.ekleme_bilgileri.sth_birim_pntr = birim_pntr;

            double EklenecekMiktar = Miktar;
            // The coefficient stays 1 when the pointer is not 1 to 4, which leaves the quantity
            // unchanged.
            double StokDamgaMiktari = 1;
            switch (_stok.ekleme_bilgileri.sth_birim_pntr)
            {
                case 1:
                    StokDamgaMiktari = _stok.sto_birim1_katsayi;
                    break;
                case 2:
                    StokDamgaMiktari = _stok.sto_birim2_katsayi;
                    break;
                case 3:
                    StokDamgaMiktari = _stok.sto_birim3_katsayi;
                    break;
                case 4:
                    StokDamgaMiktari = _stok.sto_birim4_katsayi;
                    break;
                default:
                    break;
            }
            // A positive coefficient divides the quantity and a negative one multiplies it by its
            // absolute value. For example, a quantity of 12 with coefficient 6 gives 2, and with
            // -6 it gives 72. A coefficient of 0 takes the else branch and sets the quantity to 0.
            if (StokDamgaMiktari > 0)
                EklenecekMiktar = EklenecekMiktar / Math.Abs(StokDamgaMiktari);
            else
                EklenecekMiktar = EklenecekMiktar * Math.Abs(StokDamgaMiktari);

            _stok.ekleme_bilgileri.Miktar = EklenecekMiktar;
            // Pricing runs after `sth_birim_pntr` is set, because `StokFiyatiBul` passes that unit
            // pointer to the price lookup.
            Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatListesi fiyatlistesi = Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatListesiSqlite.GetFiyatListesi(_evrak.FiyatListesi.sfl_sirano);
            StokFiyatiBul(fiyatlistesi);

            _stok.ekleme_bilgileri.renk_beden_hareketleri = renk_beden_hareketleri;
            _stok.ekleme_bilgileri.parti_kodu = parti_kodu;
            _stok.ekleme_bilgileri.lot_no = lot_no;
            _stok.ekleme_bilgileri.etiket_basimi_barkod = barkod;
            _stok.ekleme_bilgileri.serino_tanimlari = seri_nolari;
            _stok.ekleme_bilgileri.proje_kodu = evrak.proje.pro_kodu;
            _stok.ekleme_bilgileri.sorumluluk_merkezi_kodu = evrak.sorumlulukmerkezi.som_kod;
        }
        /// <summary>
        /// Unlike the first constructor, this one leaves the stock's unit pointer, quantity and
        /// attachment fields as they were passed in.
        /// </summary>
        public StokSepeteEkleme(ContentPage parent_page, AbsoluteLayout parent_view, Stoklar.StokSepeteEklemeSettings settings, Fenvelia.Mikro.Evraklar.Evrak evrak, Fenvelia.Mikro.Stoklar.Stok stok, bool StokFiyatiBulunsun)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;
            _settings = settings;
            _evrak = evrak;
            _gizligoster = false;
            player = CrossSimpleAudioPlayer.Current;

            _stok = stok;
            if (StokFiyatiBulunsun)
            {
                Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatListesi fiyatlistesi = Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatListesiSqlite.GetFiyatListesi(_evrak.FiyatListesi.sfl_sirano);
                StokFiyatiBul(fiyatlistesi);
            }
            else
            {
                // Without a price lookup, only the document's price list is stored. The stock's
                // existing `BirimFiyat` is kept and `BirimFiyatEditTextAyarla` is not called.
                _fiyatlistesi = Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatListesiSqlite.GetFiyatListesi(_evrak.FiyatListesi.sfl_sirano);
            }
        }
        private void StokFiyatiBul(Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatListesi fiyatlistesi)
        {
            _fiyatlistesi = fiyatlistesi;
            // Only a parameter value of 1 sets this flag for the customer lookup; any other value
            // leaves it false.
            bool TemsilcininCariKartiMiAdresiMi = false;
            if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1)
            {
                TemsilcininCariKartiMiAdresiMi = true;
            }
            Cari secilecari = CariSqlite.GetCariByCariKod(_evrak.cari.cari_kod, TemsilcininCariKartiMiAdresiMi, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
            // The value "0" is kept when the document type matches none of the three cases below.
            string StokFiyatKaynagiSirasi = "0";
            switch (_evrak.GetSatisAlis)
            {
                case enum_SatisAlis.alis:
                    StokFiyatKaynagiSirasi = AppBase.KullaniciParametreleri._GetParametre("AlisFiyatKaynaklari")._GetString;
                    break;
                case enum_SatisAlis.satis:
                    StokFiyatKaynagiSirasi = AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString;
                    break;
                case enum_SatisAlis.diger:
                    StokFiyatKaynagiSirasi = AppBase.KullaniciParametreleri._GetParametre("DigerFiyatKaynaklari")._GetString;
                    break;
                default:
                    break;
            }
            // The parameter string is turned into an ordered list of price sources, which the
            // lookup below receives.
            List<Enumler.enum_Fiyat_Kaynagi> fiyatKaynaklari = FiyatUtility.GetFiyatKaynaklariList(StokFiyatKaynagiSirasi);
            // The lookup receives the tax pointer, the price list number and its VAT-included
            // flag, the customer and parent-customer codes, the discount code, the source depot,
            // the document date, the tax definitions and the payment plan.
            _stok.ekleme_bilgileri.BirimFiyat = StokSqlite.GetFiyatFromMultiSource(_stok, _stok.ekleme_bilgileri.vergi_pntr, fiyatlistesi.sfl_sirano, fiyatlistesi.sfl_kdvdahil, secilecari.cari_kod, _stok.ekleme_bilgileri.sth_birim_pntr, secilecari.cari_Ana_cari_kodu, secilecari.cari_satis_isk_kod, _evrak.KaynakDepo.dep_no, _evrak.EvrakTarihi, fiyatKaynaklari, AppBase._vergitanimlari, _evrak.odemeplani);

            // When no gross price was found, the currency is set to the document's currency.
            if (_stok.ekleme_bilgileri.BirimFiyat.FiyatBrut == 0)
            {
                _stok.ekleme_bilgileri.BirimFiyat.DovizCinsi = _evrak.dovizcinsi;
            }
            if (_evrak.GetSatisAlis == enum_SatisAlis.satis)
            {
                // On a sales document whose price came from one of these four purchase-based
                // sources, a percentage from the user parameters is added to the gross price.
                if (_stok.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.FiyatListesi_Satis_KDV_Dahil_Alis_KDVDahildden_Alis_Miktar_ARA ||
                    _stok.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.FiyatListesi_Satis_KDV_Haric_Alis_KDVDahildden_Alis_Miktar_ARA ||
                    _stok.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.StokSatisFiyati_Alis_Miktar_ARA ||
                    _stok.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.StokSatisFiyati_Alis_Miktar_ARA_KDV_DAHIL)
                {
                    string IlaveEdilecekYuzde = AppBase.KullaniciParametreleri._GetParametre("StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle")._GetString;
                    // An empty value or "0" skips the markup. `double.Parse` throws on text that
                    // is not a number in the current culture.
                    if (IlaveEdilecekYuzde != "" && IlaveEdilecekYuzde != "0")
                    {
                        double TutarayaEklenecek = double.Parse(IlaveEdilecekYuzde);
                        // For example, a gross price of 100 with a parameter of "15" becomes 100 +
                        // (100 / 100) × 15 = 115.
                        _stok.ekleme_bilgileri.BirimFiyat.FiyatBrut += (_stok.ekleme_bilgileri.BirimFiyat.FiyatBrut / 100) * TutarayaEklenecek;
                    }
                }
            }
            // This runs at the end of every pricing path, after any markup has been applied to the
            // gross price.
            BirimFiyatEditTextAyarla();
        }
    }
}
