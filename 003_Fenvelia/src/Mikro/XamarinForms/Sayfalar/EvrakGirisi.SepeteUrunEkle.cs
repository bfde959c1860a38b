/*
 * Checks a list of Stok items against the open document `_evrak` and the values in
 * `AppBase.KullaniciParametreleri`. It adjusts the items' quantities, unit pointer and prices in
 * place, and only then passes the whole list to `_evrak.AddUrun`. The checks run in a fixed order:
 * document-type gating, per-item stop flags, the optional position-flag block and the lot
 * over-shipment check between depots. A per-item loop follows with batch, shelf, stock-level,
 * serial, purchase-condition and currency steps. Any rejection shows `HataGoster`, plays the error
 * beep on the shared `player` and returns before `AddUrun`, so the document gets either the whole
 * list or none of it. After `AddUrun`, its result drives the toasts, the beeps, the `KoliEtiketi`
 * list, optional label printing, barcode focus and the Scandit restart.
 */
using System;
using System.Collections.Generic;
using Acr.UserDialogs;
using Fenvelia.Mikro.BedenHareketleri;
using Fenvelia.Mikro.Depolar;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Kurlar;
using Fenvelia.Mikro.Lisans;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.Stoklar.StokSerino;
using Fenvelia.Mikro.Utility;
// using Fenvelia.Mikro.Uyarilar.Evraklar; (names no namespace of the tree)
// using Fenvelia.Mikro.XamarinForms.Resource; (names no namespace of the tree)
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Scandit.BarcodePicker.Unified;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;
using EventArgs = System.EventArgs;
using Math = System.Math;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class EvrakGirisi : ContentPage
    {
        /// <summary>
        /// The method returns `Siparis_Karsilama_Disi`, `Bilinmiyor` or
        /// `Raf_Stok_Miktari_Yeterli_Degil` when a local check fails, and otherwise whatever
        /// `_evrak.AddUrun` returns. `BarkodOkumaMi` is passed to `AddUrun` and also decides
        /// whether a successful add gets the toast and the success beep. Items are changed in place
        /// (`Miktar`, `sth_birim_pntr`, `BirimFiyat`, `Kur`). When a later item fails a check, the
        /// changes already made to earlier items stay on those objects.
        /// </summary>
        public enum_evrak_siparis_ekleme_sonuc SepeteUrunEkle(List<Stok> StokListesi, bool BarkodOkumaMi)
        {
            // `Sonuc` is replaced only by `AddUrun`. An empty `StokListesi` passes every loop
            // without effect and skips `AddUrun`, so the caller gets `Bilinmiyor` back.
            enum_evrak_siparis_ekleme_sonuc Sonuc = enum_evrak_siparis_ekleme_sonuc.Bilinmiyor;
            // The source depot is read once here. It is the default depot for the shelf,
            // stock-level and serial checks and for the purchase-condition lookup, and it is
            // handed to `AddUrun` at the end.
            Depo KaynakDepo = _evrak.KaynakDepo;

            // This flag is written onto `_evrak` before any validation. It is therefore updated
            // even when the method later rejects the list. It is true only when the document is an
            // order-fulfilment document and the parameter is also on.
            if (_evrak.sipariskarsilamami && AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDepoNoyuSiparistenOku")._GetBoolean)
            {
                _evrak.SiparisKarsilamaDepoNoyuSiparistenOku = true;
            }
            else
            {
                _evrak.SiparisKarsilamaDepoNoyuSiparistenOku = false;
            }

            // `devam` stays true for every document type not listed below. For the six listed
            // types it turns false when that type's "cannot be entered outside order fulfilment"
            // parameter is on and `_evrak.sipariskarsilamami` is false. The check looks only at
            // the document, not at the items, so it runs once before the item loops.
            bool devam = true;
            switch (_evrak.evraktipi)
            {
                case enum_GenelEvrakTipleri.SATISFATURASI:
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDisindaSatisFaturasiGirilemez")._GetBoolean && !_evrak.sipariskarsilamami)
                    {
                        devam = false;
                    }

                    break;

                case enum_GenelEvrakTipleri.SATISIRSALIYESI:
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDisindaSatisIrsaliyesiGirilemez")._GetBoolean && !_evrak.sipariskarsilamami)
                    {
                        devam = false;
                    }

                    break;

                case enum_GenelEvrakTipleri.ALISFATURASI:
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDisindaAlisFaturasiGirilemez")._GetBoolean && !_evrak.sipariskarsilamami)
                    {
                        devam = false;
                    }

                    break;

                case enum_GenelEvrakTipleri.ALISIRSALIYESI:
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDisindaAlisIrsaliyesiGirilemez")._GetBoolean && !_evrak.sipariskarsilamami)
                    {
                        devam = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.DEPOLARARASI:
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDisindaDepolarArasiSevkGirilemez")._GetBoolean && !_evrak.sipariskarsilamami)
                    {
                        devam = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.DEPOLARARASINAKLIYE:
                    if (AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaDisindaDepolarArasiNakliyeGirilemez")._GetBoolean && !_evrak.sipariskarsilamami)
                    {
                        devam = false;
                    }

                    break;
            }

            if (!devam)
            {
                // This rejection shows a message but plays no beep and skips the later
                // `BarkodFocus` and Scandit restart, since it returns right away.
                HataGoster(AppResource.genel_hata, AppResource.evrakgirisi_siparis_karsilama_disi_giris_yapilamaz);
                return enum_evrak_siparis_ekleme_sonuc.Siparis_Karsilama_Disi;
            }

            // The first item whose stop flag matches the document type aborts the whole list. Both
            // order types read `sto_siparis_dursun`, both purchase documents read
            // `sto_malkabul_dursun`, and both sales documents read `sto_satis_dursun`. For any
            // other document type, `kontrol` stays false and no stop flag is checked.
            foreach (Stok item in StokListesi)
            {
                bool kontrol = false;
                string kontrolMesaj = "";
                switch (_evrak.evraktipi)
                {
                    case enum_GenelEvrakTipleri.ALINANSIPARIS:
                        kontrol = item.sto_siparis_dursun;
                        kontrolMesaj = "Sipariş durmuş, stok eklenemedi!";
                        break;
                    case enum_GenelEvrakTipleri.VERILENSIPARIS:
                        kontrol = item.sto_siparis_dursun;
                        kontrolMesaj = "Sipariş durmuş, stok eklenemedi!";
                        break;
                    case enum_GenelEvrakTipleri.ALISFATURASI:
                        kontrol = item.sto_malkabul_dursun;
                        kontrolMesaj = "Malkabul durmuş, stok eklenemedi!";
                        break;
                    case enum_GenelEvrakTipleri.ALISIRSALIYESI:
                        kontrol = item.sto_malkabul_dursun;
                        kontrolMesaj = "Malkabul durmuş, stok eklenemedi!";
                        break;
                    case enum_GenelEvrakTipleri.SATISFATURASI:
                        kontrol = item.sto_satis_dursun;
                        kontrolMesaj = "Satış durmuş, stok eklenemedi!";
                        break;
                    case enum_GenelEvrakTipleri.SATISIRSALIYESI:
                        kontrol = item.sto_satis_dursun;
                        kontrolMesaj = "Satış durmuş, stok eklenemedi!";
                        break;
                }

                // Every rejection in this method uses this same sound sequence. It loads
                // `beep_error.mp3` into the shared `player`, turns looping off so the sound plays
                // once, and starts playback.
                if (kontrol)
                {
                    HataGoster(AppResource.genel_hata, kontrolMesaj);
                    player.Load(GetStreamFromFile("beep_error.mp3"));
                    player.Loop = false;
                    player.Play();
                    // A stopped item returns the generic `Bilinmiyor` result, not a dedicated
                    // value, so callers cannot tell it apart from the other generic rejections.
                    return enum_evrak_siparis_ekleme_sonuc.Bilinmiyor;
                }
            }

            // `ParametreKullan` decides whether the position-flag checks below run at all. For
            // `ALINANSIPARIS`, `VerilenTeklifMi` chooses between the order parameter and the quote
            // parameter. Document types missing from this switch leave the value false, which
            // turns the whole block off.
            bool ParametreKullan = false;
            switch (_evrak.evraktipi)
            {
                case enum_GenelEvrakTipleri.ALINANSIPARIS:
                    // The same `ALINANSIPARIS` type serves both orders and quotes here, and the
                    // flag on `_evrak` selects which parameter name is read.
                    if (!_evrak.VerilenTeklifMi)
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_alinan_siparis")._GetBoolean)
                        {
                            ParametreKullan = true;
                        }
                        else
                        {
                            ParametreKullan = false;
                        }
                    }
                    else
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_verilen_teklif")._GetBoolean)
                        {
                            ParametreKullan = true;
                        }
                        else
                        {
                            ParametreKullan = false;
                        }
                    }

                    break;
                case enum_GenelEvrakTipleri.PROFORMAALINANSIPARIS:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_proforma_alinan_siparis")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.SATISFATURASI:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_satis_faturasi")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.SATISIRSALIYESI:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_satis_irsaliyesi")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.DEPOLARARASISIPARIS:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_depolar_arasi_siparis")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.DEPOLARARASI:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_depolar_arasi_sevk")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.DEPOLARARASINAKLIYE:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_depolar_arasi_nakliye")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.ALISFATURASI:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_alis_faturasi")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.ALISIRSALIYESI:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_alis_irsaliyesi")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.VERILENSIPARIS:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_verilen_siparis")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.SATINALMATALEPFISI:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_satin_alma_talep_fisi")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.STOKETIKEBASIMIEVRAGI:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_stok_etiket_basimi_evragi")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.ALISIADETALEPFISI:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_alis_iade_talep_fisi")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.SATISIADETALEPFISI:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_satis_iade_talep_fisi")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
                case enum_GenelEvrakTipleri.SAYIMSONUCLARIGIRISFISI:
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_evrak_sayim_sonuclari_giris_fisi")._GetBoolean)
                    {
                        ParametreKullan = true;
                    }
                    else
                    {
                        ParametreKullan = false;
                    }

                    break;
            }

            // `UygunCari` limits the position-flag checks to selected account codes, read from a
            // single comma-separated parameter.
            bool UygunCari = false;
            // An empty parameter means every account qualifies.
            if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_uygulanacak_cari_kodlari")._GetString == "")
            {
                UygunCari = true;
            }
            else
            {
                // Otherwise `cari_kod` must equal one of the comma-separated entries exactly.
                // Entries are not trimmed, so `"C1,C2"` matches `"C2"`, while `"C1, C2"` yields `"
                // C2"` and does not.
                foreach (string str in AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_uygulanacak_cari_kodlari")._GetString.Split(','))
                {
                    if (_evrak.cari.cari_kod == str)
                    {
                        UygunCari = true;
                        break;
                    }
                }
            }

            // Both conditions must hold. A document type with its flag on still skips these checks
            // for an account that is not listed.
            if (ParametreKullan && UygunCari)
            {
                foreach (Stok item in StokListesi)
                {
                    // Each of the three sub-checks has its own on/off parameter, and each stops at
                    // the first item that fails.
                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_siparis_gunlerini_dikkate_al")._GetBoolean)
                    {
                        // `DayOfWeek` numbers Sunday as 0 through Saturday as 6, so a document
                        // dated on a Monday asks `GetSiparisGunu` about day 1. The document date
                        // `EvrakTarihi` is used, not the current date.
                        int Gun = (int)_evrak.EvrakTarihi.DayOfWeek;
                        if (!StokSqlite.GetSiparisGunu(item.sto_kod, Gun))
                        {
                            HataGoster(AppResource.genel_hata, "Sipariş günü uygun değil!");
                            player.Load(GetStreamFromFile("beep_error.mp3"));
                            player.Loop = false;
                            player.Play();
                            return enum_evrak_siparis_ekleme_sonuc.Bilinmiyor;
                        }
                    }

                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_franchise_siparis_dikkate_al")._GetBoolean)
                    {
                        bool FranchiseSiparisDursun = StokSqlite.GetFranchiseSiparisDursun(item.sto_kod);
                        // The two halves together reject exactly when the parameter value differs
                        // from the stock's franchise flag. With the parameter true and the stock
                        // false, the item is rejected. With the parameter false and the stock
                        // true, it is also rejected. Equal values pass. The single `&` evaluates
                        // both operands but gives the same truth value as `&&`.
                        if ((!AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_franchise_siparis_dursun")._GetBoolean & FranchiseSiparisDursun) || (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_franchise_siparis_dursun")._GetBoolean && !FranchiseSiparisDursun))
                        {
                            HataGoster(AppResource.genel_hata, "Franchise sipariş durumu uygun değil!");
                            player.Load(GetStreamFromFile("beep_error.mp3"));
                            player.Loop = false;
                            player.Play();
                            return enum_evrak_siparis_ekleme_sonuc.Bilinmiyor;
                        }
                    }

                    if (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_tasfiyede_dikkate_al")._GetBoolean)
                    {
                        // The same "must equal the parameter" rule is applied to the
                        // `GetTasfiyede` result, which is stored in a local variable reused under
                        // the franchise name.
                        bool FranchiseSiparisDursun = StokSqlite.GetTasfiyede(item.sto_kod);
                        if ((!AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_tasfiyede")._GetBoolean & FranchiseSiparisDursun) || (AppBase.KullaniciParametreleri._GetParametre("stok_pozisyon_bayrak_tasfiyede")._GetBoolean && !FranchiseSiparisDursun))
                        {
                            HataGoster(AppResource.genel_hata, "Stok tasfiyede durumu uygun değil!");
                            player.Load(GetStreamFromFile("beep_error.mp3"));
                            player.Loop = false;
                            player.Play();
                            return enum_evrak_siparis_ekleme_sonuc.Bilinmiyor;
                        }
                    }
                }
            }

            // The lot over-shipment check applies only to the two between-depot transfer types.
            // The parameter works as a mode: 0 skips the check, 1 warns and keeps going, and 2
            // rejects the list. Any other non-zero value computes the amounts but takes no action.
            if (_evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLARARASI || _evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLARARASINAKLIYE)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkPartiLotAcikSiparistenFazlaOlunca")._GetInt != 0)
                {
                    foreach (Stok item in StokListesi)
                    {
                        // Only items tracked by `LotNo` or `PartiLotNo` are checked. The amounts
                        // are looked up for the target depot `_evrak.HedefDepo`, not the source
                        // depot.
                        if (item.sto_detay_takip == (int)enum_StokDetayTipleri.LotNo || item.sto_detay_takip == (int)enum_StokDetayTipleri.PartiLotNo)
                        {
                            // Giriş depoda bu stoktan kaç tane açık gönderim emri var?
                            double AcikGonderimMiktari = StokSqlite.GetAcikSiparisMiktariPartiLot(item.sto_kod, _evrak.HedefDepo.dep_no, item.ekleme_bilgileri.parti_kodu, item.ekleme_bilgileri.lot_no);

                            // Sepetteki adet
                            double SepettekiMiktar = _evrak.GetSepetStokMiktariPartiLot(item.sto_kod, item.ekleme_bilgileri.parti_kodu, item.ekleme_bilgileri.lot_no);

                            // Giriş depoda hali hazırda mal var mı?
                            double HedefDepodakiMiktar = StokSqlite.GetDepoMiktarPartiLot(item.sto_kod, _evrak.HedefDepo.dep_no, item.ekleme_bilgileri.parti_kodu, item.ekleme_bilgileri.lot_no);

                            // The shipment is too large when the open quantity is smaller than
                            // what the target depot already has, plus the basket, plus the new
                            // line. For example, 10 open, 4 in the target, 3 in the basket and 5
                            // being added gives 10 < 12, so the mode decides what happens.
                            if (AcikGonderimMiktari < (HedefDepodakiMiktar + SepettekiMiktar + item.ekleme_bilgileri.Miktar))
                            {
                                // Fazla mal giriyor
                                string message = AcikGonderimMiktari + " " + item.sto_birim1_ad + " açık sipariş var, Hedef depoda " + HedefDepodakiMiktar + " " + item.sto_birim1_ad + " ürün mevcut. Fazla ürün gönderiyorsunuz!";
                                // Mode 1 only warns and falls through, so the item continues to
                                // the later checks and can still be added. Mode 2 returns before
                                // `AddUrun`.
                                switch (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkPartiLotAcikSiparistenFazlaOlunca")._GetInt)
                                {
                                    case 1:
                                        HataGoster(AppResource.genel_hata, message);
                                        player.Load(GetStreamFromFile("beep_error.mp3"));
                                        player.Loop = false;
                                        player.Play();
                                        break;
                                    case 2:
                                        HataGoster(AppResource.genel_hata, $"{message} ÜRÜN SEPETE EKLENMEDİ!");
                                        player.Load(GetStreamFromFile("beep_error.mp3"));
                                        player.Loop = false;
                                        player.Play();
                                        return enum_evrak_siparis_ekleme_sonuc.Bilinmiyor;
                                }
                            }
                        }
                    }
                }
            }

            foreach (Stok item in StokListesi)
            {
	            // Aynı parti kodundan birden fazla eklenmeyecek
	            if (item.ekleme_bilgileri.parti_kodu != "" && AppBase.KullaniciParametreleri._GetParametre("SepetteAyniPartiKoduBirdenFazlaOlamaz")._GetBoolean)
	            {
		            double SepettekiMiktar = _evrak.GetSepetStokMiktariParti(item.sto_kod, item.ekleme_bilgileri.parti_kodu);
		            if (SepettekiMiktar > 0)
		            {
			            HataGoster(AppResource.genel_hata, "Sepette aynı parti birden fazla olamaz!");
			            player.Load(GetStreamFromFile("beep_error.mp3"));
			            player.Loop = false;
			            player.Play();
			            return enum_evrak_siparis_ekleme_sonuc.Bilinmiyor;
		            }
	            }

                // Unit-2 rounding applies only to the two order types and to
                // `PROFORMAALINANSIPARIS`. `VerilenTeklifMi` again picks between the order
                // parameter and the quote parameter.
                if (_evrak.evraktipi == enum_GenelEvrakTipleri.ALINANSIPARIS || _evrak.evraktipi == enum_GenelEvrakTipleri.VERILENSIPARIS || _evrak.evraktipi == enum_GenelEvrakTipleri.PROFORMAALINANSIPARIS)
                {
                    if (!_evrak.VerilenTeklifMi)
                    {
                        // The parameter is a mode: 0 turns rounding off, 1 rounds up, 2 rounds
                        // down, and 3 rounds to the nearest whole unit.
                        if (AppBase.KullaniciParametreleri._GetParametre("SiparisIkinciBirimMiktarUstunuYuvarla")._GetInt != 0)
                        {
                            // The factor is negated, so only a negative `sto_birim2_katsayi` gives
                            // a positive `KatsayiMutlak` and enables rounding. Quantities smaller
                            // than one unit-2 package are left untouched, for example 5 with a
                            // factor of 12.
                            double KatsayiMutlak = item.sto_birim2_katsayi * -1;
                            if (KatsayiMutlak > 0 && item.ekleme_bilgileri.Miktar >= KatsayiMutlak)
                            {
                                double TamMiktar = item.ekleme_bilgileri.Miktar;
                                double Miktar = item.ekleme_bilgileri.Miktar / KatsayiMutlak;
                                // Worked example: with `KatsayiMutlak` 12 and `Miktar` 30, the
                                // count is 2.5. Mode 1 gives 3, so 36. Mode 2 gives 2, so 24. Mode
                                // 3 uses `Convert.ToInt32`, which rounds halves to the even
                                // number, giving 2 and so 24. A non-zero mode other than 1–3
                                // leaves 2.5 as it is.
                                switch (AppBase.KullaniciParametreleri._GetParametre("SiparisIkinciBirimMiktarUstunuYuvarla")._GetInt)
                                {
                                    case 1:
                                        Miktar = Math.Ceiling(Miktar);
                                        break;
                                    case 2:
                                        Miktar = Math.Floor(Miktar);
                                        break;
                                    case 3:
                                        Miktar = Convert.ToInt32(Miktar);
                                        break;
                                }

                                // The rounded count times the factor is written back to the item.
                                // `sth_birim_pntr` is set to 2 even when the quantity did not
                                // change.
                                item.ekleme_bilgileri.Miktar = Miktar * KatsayiMutlak;
                                item.ekleme_bilgileri.sth_birim_pntr = 2;

                                // The user is told only when the quantity actually changed. The
                                // message shows the count in unit 2 (`Miktar` here holds the
                                // package count), not the base quantity.
                                if (TamMiktar != item.ekleme_bilgileri.Miktar)
                                {
                                    UserDialogs.Instance.Toast(String.Format(AppResource.evrakgirisi_miktar_olarak_degistirildi, Miktar + " " + item.sto_birim2_ad), TimeSpan.FromMilliseconds(200));
                                    BarkodFocus();
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch has the same logic as the order branch above, driven by the
                        // quote parameter.
                        if (AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifIkinciBirimMiktarUstunuYuvarla")._GetInt != 0)
                        {
                            double KatsayiMutlak = item.sto_birim2_katsayi * -1;
                            // The guard is the same as in the order branch: the factor must be
                            // negative in the data, and the quantity must be at least one package.
                            if (KatsayiMutlak > 0 && item.ekleme_bilgileri.Miktar >= KatsayiMutlak)
                            {
                                double TamMiktar = item.ekleme_bilgileri.Miktar;
                                double Miktar = item.ekleme_bilgileri.Miktar / KatsayiMutlak;
                                // The mode values match the order branch: 1 rounds up, 2 rounds
                                // down, 3 rounds halves to even, and any other non-zero value
                                // leaves the count unrounded.
                                switch (AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifIkinciBirimMiktarUstunuYuvarla")._GetInt)
                                {
                                    case 1:
                                        Miktar = Math.Ceiling(Miktar);
                                        break;
                                    case 2:
                                        Miktar = Math.Floor(Miktar);
                                        break;
                                    case 3:
                                        Miktar = Convert.ToInt32(Miktar);
                                        break;
                                }

                                // The rounded quantity is written back, and the unit pointer is
                                // set to 2 whether or not the value changed.
                                item.ekleme_bilgileri.Miktar = Miktar * KatsayiMutlak;
                                item.ekleme_bilgileri.sth_birim_pntr = 2;

                                // The toast appears only when rounding changed the quantity.
                                if (TamMiktar != item.ekleme_bilgileri.Miktar)
                                {
                                    UserDialogs.Instance.Toast(String.Format(AppResource.evrakgirisi_miktar_olarak_degistirildi, Miktar + " " + item.sto_birim2_ad), TimeSpan.FromMilliseconds(200));
                                    BarkodFocus();
                                }
                            }
                        }
                    }
                }

                // Rafta stok kontrolü yapılmalı
                if (AppBase.KullaniciParametreleri._GetParametre("RafTakibiAktif")._GetBoolean && LisansSqlite.LisansKontrol(enum_lisans.RAF_TAKIBI))
                {
                    // Satış faturası, Satış irsaliyesi, Depolar arası evrağında raf stok kontrolü yapılıyor
                    if (_evrak.evraktipi == enum_GenelEvrakTipleri.SATISFATURASI || _evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLARARASI || _evrak.evraktipi == enum_GenelEvrakTipleri.SATISIRSALIYESI || _evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLARARASINAKLIYE)
                    {
                        // `StokMiktari` stays 0 when no row's `Kod` matches the item's `Raf`. In
                        // that case, adding any positive quantity to that shelf fails the check.
                        double StokMiktari = 0;

                        //Çıkış miktarı
                        double OncekiMiktar;

                        // The depot defaults to the document's source depot. The
                        // `EvrakIcindeStokDepoFarkliOlsun` parameter replaces it with the fixed
                        // `EvrakIcindeStokDepoNo`, and the stock-level and serial checks below
                        // repeat the same selection.
                        int SecilenDepo = KaynakDepo.dep_no;
                        if (AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoFarkliOlsun")._GetBoolean)
                        {
                            SecilenDepo = AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoNo")._GetInt;
                        }

                        // Rafta stok kontrolü hafızadaki kayıtlı olan evraklardan kontrol ediliyor
                        foreach (GenelListDouble item2 in StokSqlite.GetDepoMiktarRafli(item.sto_kod, SecilenDepo))
                        {
                            // Only the first row whose `Kod` equals the item's `Raf` is used.
                            if (item2.Kod == item.ekleme_bilgileri.Raf)
                            {
                                StokMiktari = item2.Miktar;
                                break;
                            }
                        }

                        // The basket quantity is taken for the same stock code and the same shelf
                        // only. Worked example: 8 on the shelf, 5 already in the basket and 4
                        // being added gives 8 − 9 = −1, so the item is rejected.
                        OncekiMiktar = _evrak.GetSepetStokMiktari(item.sto_kod, item.ekleme_bilgileri.Raf);

                        if ((StokMiktari - (OncekiMiktar + item.ekleme_bilgileri.Miktar)) < 0)
                        {
                            HataGoster(AppResource.genel_hata, "Raf miktarı yeterli değil!");
                            player.Load(GetStreamFromFile("beep_error.mp3"));
                            player.Loop = false;
                            player.Play();
                            return enum_evrak_siparis_ekleme_sonuc.Raf_Stok_Miktari_Yeterli_Degil;
                        }
                    }
                }

                // Stok seviyesi kontrol edilecek mi?
                if (item.sto_detay_takip != (int)enum_StokDetayTipleri.RenkDetayli || _evrak.evraktipi == enum_GenelEvrakTipleri.ALINANSIPARIS || _evrak.evraktipi == enum_GenelEvrakTipleri.PROFORMAALINANSIPARIS)
                {
                    // Each line of this expression is true when the current document type's "stock
                    // cannot go negative" parameter is off or does not apply. `DEPOLARARASI` and
                    // `DEPOLARARASINAKLIYE` share one parameter. The negated whole is true only
                    // when the rule for this type is on and the item is not marked
                    // `SatisFaturasiIade`, so returns are never checked against stock.
                    if (!(
                        ((_evrak.evraktipi != enum_GenelEvrakTipleri.ALINANSIPARIS || _evrak.VerilenTeklifMi || !AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisStokEksiyeDusemez")._GetBoolean)
                        && (_evrak.evraktipi != enum_GenelEvrakTipleri.ALINANSIPARIS || !_evrak.VerilenTeklifMi || !AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifStokEksiyeDusemez")._GetBoolean)
                        && (_evrak.evraktipi != enum_GenelEvrakTipleri.PROFORMAALINANSIPARIS || !AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisStokEksiyeDusemez")._GetBoolean)
                        && (_evrak.evraktipi != enum_GenelEvrakTipleri.SATISFATURASI || !AppBase.KullaniciParametreleri._GetParametre("SatisFaturasiStokEksiyeDusemez")._GetBoolean)
                        && (_evrak.evraktipi != enum_GenelEvrakTipleri.SARFCIKISFISI || !AppBase.KullaniciParametreleri._GetParametre("SarfCikisFisiStokEksiyeDusemez")._GetBoolean)
                        && (_evrak.evraktipi != enum_GenelEvrakTipleri.DEPOLARARASI || !AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkteStokEksiyeDusemez")._GetBoolean)
                        && (_evrak.evraktipi != enum_GenelEvrakTipleri.STOKVIRMANFISI || !AppBase.KullaniciParametreleri._GetParametre("StokVirmanFisindeStokEksiyeDusemez")._GetBoolean)
                        && (_evrak.evraktipi != enum_GenelEvrakTipleri.DEPOLARARASINAKLIYE || !AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkteStokEksiyeDusemez")._GetBoolean)
                        && (_evrak.evraktipi != enum_GenelEvrakTipleri.SATISIRSALIYESI || !AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiStokEksiyeDusemez")._GetBoolean))
                        || item.ekleme_bilgileri.SatisFaturasiIade))
                    {
                        // Colour- or size-tracked items are checked size by size. Other items are
                        // checked on one total.
                        if (item.sto_renkDetayli || item.sto_bedenli_takip)
                        {
                            // This fetches what the basket already holds for this stock code, as
                            // size rows. Several rows may share a size number.
                            List<BEDEN_HAREKETLERI> BedenlerOncedenEklenmis = _evrak.GetSepetStokMiktariRenkBeden(item.sto_kod);

                            int SecilenDepo = KaynakDepo.dep_no;
                            if (AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoFarkliOlsun")._GetBoolean)
                            {
                                SecilenDepo = AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoNo")._GetInt;
                            }

                            // Hafızadaki bedenlerin hareket değerleri dolduruluyor
                            List<BEDEN_HAREKETLERI> HafizadakiBedenler = new List<BEDEN_HAREKETLERI>();

                            // Depot stock is read for each size on the incoming line. The rows are
                            // built in the same order as `renk_beden_hareketleri`, which is what
                            // lets the loop below address them by index `i`.
                            foreach (var BH in item.ekleme_bilgileri.renk_beden_hareketleri)
                            {
                                BEDEN_HAREKETLERI hafizadakiBeden = new BEDEN_HAREKETLERI();
                                hafizadakiBeden.BdnHar_BedenNo = BH.BdnHar_BedenNo;
                                hafizadakiBeden.BdnHar_HarGor = StokSqlite.GetDepoMiktarRenkBedenliUrun(item.sto_kod, SecilenDepo, BH.BdnHar_BedenNo);

                                HafizadakiBedenler.Add(hafizadakiBeden);
                            }

                            //Stok'ta ki bedenler
                            int i = 0;
                            foreach (var BH in item.ekleme_bilgileri.renk_beden_hareketleri)
                            {
                                //Hafızadaki bedene daha önce başka evraklardan eklenmiş, Metotdan gelen bedenler
                                double GelenBedenTutar = 0;
                                // Basket rows with the same size number are summed, so repeated
                                // earlier adds of one size are counted together.
                                foreach (BEDEN_HAREKETLERI BE in BedenlerOncedenEklenmis)
                                {
                                    //Hafızadan eklediğimiz beden ile Veritabanından gelen beden aynı mı
                                    if (BH.BdnHar_BedenNo == BE.BdnHar_BedenNo)
                                    {
                                        GelenBedenTutar = GelenBedenTutar + BE.BdnHar_HarGor;
                                    }
                                }

                                // Worked example: with 10 in the depot for a size, 4 of it in the
                                // basket and 7 being added, 10 − 11 = −1, so the first short size
                                // rejects the whole list.
                                if ((HafizadakiBedenler[i].BdnHar_HarGor - (GelenBedenTutar + BH.BdnHar_HarGor)) < 0)
                                {
                                    HataGoster(AppResource.genel_hata, AppResource.evrakgirisi_stok_seviyesi_yeterli_degil);
                                    player.Load(GetStreamFromFile("beep_error.mp3"));
                                    player.Loop = false;
                                    player.Play();
                                    return enum_evrak_siparis_ekleme_sonuc.Raf_Stok_Miktari_Yeterli_Degil;
                                }

                                i++;
                            }
                        }
                        else
                        {
                            double StokMiktari;
                            int SecilenDepo = KaynakDepo.dep_no;
                            if (AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoFarkliOlsun")._GetBoolean)
                            {
                                SecilenDepo = AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoNo")._GetInt;
                            }

                            bool SubeBazindaMi = false;
                            // `SubeBazindaMi` switches the check to batch/lot amounts. It becomes
                            // true only when the current document type's batch/lot parameter is on
                            // and the item is tracked by `PartiLotNo` or `LotNo`. `STOKVIRMANFISI`
                            // reads its general stock parameter here.
                            if ((_evrak.evraktipi == enum_GenelEvrakTipleri.ALINANSIPARIS && !_evrak.VerilenTeklifMi && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisPartiLotEksiyeDusemez")._GetBoolean) || (_evrak.evraktipi == enum_GenelEvrakTipleri.ALINANSIPARIS && _evrak.VerilenTeklifMi && AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifPartiLotEksiyeDusemez")._GetBoolean) || (_evrak.evraktipi == enum_GenelEvrakTipleri.PROFORMAALINANSIPARIS && AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisPartiLotEksiyeDusemez")._GetBoolean) || (_evrak.evraktipi == enum_GenelEvrakTipleri.SATISFATURASI && AppBase.KullaniciParametreleri._GetParametre("SatisFaturasiPartiLotEksiyeDusemez")._GetBoolean) || (_evrak.evraktipi == enum_GenelEvrakTipleri.SARFCIKISFISI && AppBase.KullaniciParametreleri._GetParametre("SarfCikisFisiPartiLotEksiyeDusemez")._GetBoolean) || (_evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLARARASI && AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevktePartiLotEksiyeDusemez")._GetBoolean) || (_evrak.evraktipi == enum_GenelEvrakTipleri.STOKVIRMANFISI && AppBase.KullaniciParametreleri._GetParametre("StokVirmanFisindeStokEksiyeDusemez")._GetBoolean) || (_evrak.evraktipi == enum_GenelEvrakTipleri.SATISIRSALIYESI && AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiPartiLotEksiyeDusemez")._GetBoolean))
                            {
                                if (item.sto_detay_takip == (int)enum_StokDetayTipleri.PartiLotNo || item.sto_detay_takip == (int)enum_StokDetayTipleri.LotNo)
                                {
                                    SubeBazindaMi = true;
                                }
                            }

                            // Çıkış miktarı
                            double OncekiMiktar;

                            // In batch/lot mode, both the depot stock and the basket amount are
                            // limited to the item's `parti_kodu` and `lot_no`. Otherwise they
                            // cover the whole stock code.
                            if (SubeBazindaMi)
                            {
                                StokMiktari = StokSqlite.GetDepoMiktarPartiLot(item.sto_kod, SecilenDepo, item.ekleme_bilgileri.parti_kodu, item.ekleme_bilgileri.lot_no);

                                OncekiMiktar = _evrak.GetSepetStokMiktariPartiLot(item.sto_kod, item.ekleme_bilgileri.parti_kodu, item.ekleme_bilgileri.lot_no);
                            }
                            else
                            {
                                // Stok miktarı
                                bool Detayli = AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_STOK_HAREKETLERI_OZET")._GetBoolean ? true : false;
                                // `Detayli` simply mirrors the
                                // `SenkronizeEt_STOK_HAREKETLERI_OZET` parameter and is passed to
                                // `GetDepoMiktar`.
                                StokMiktari = StokSqlite.GetDepoMiktar(item.sto_kod, SecilenDepo, Detayli);

                                // The basket total here is taken over the whole stock code, with
                                // no batch, lot or shelf filter.
                                OncekiMiktar = _evrak.GetSepetStokMiktari(item.sto_kod);
                            }

                            // Alınan siparişlerden düşülerek kontrol edilecek mi?
                            bool AlinanSiparisAktif = false;
                            // The next three flags apply only to the order, quote and pro-forma
                            // cases. Each has its own parameter, and any one that is on enables
                            // the adjustment.
                            if (_evrak.evraktipi == enum_GenelEvrakTipleri.ALINANSIPARIS && !_evrak.VerilenTeklifMi && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisStokEksiyeDusemezAlinanSiparisleriDikkateAl")._GetBoolean)
                            {
                                AlinanSiparisAktif = true;
                            }

                            if (_evrak.evraktipi == enum_GenelEvrakTipleri.ALINANSIPARIS && _evrak.VerilenTeklifMi && AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifStokEksiyeDusemezAlinanSiparisleriDikkateAl")._GetBoolean)
                            {
                                AlinanSiparisAktif = true;
                            }

                            if (_evrak.evraktipi == enum_GenelEvrakTipleri.PROFORMAALINANSIPARIS && AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisStokEksiyeDusemezAlinanSiparisleriDikkateAl")._GetBoolean)
                            {
                                AlinanSiparisAktif = true;
                            }

                            // Open customer orders are subtracted from the available stock, using
                            // batch/lot amounts when `SubeBazindaMi` is set.
                            if (AlinanSiparisAktif)
                            {
                                if (SubeBazindaMi)
                                {
                                    StokMiktari = StokMiktari - StokSqlite.GetAcikSiparisMiktariPartiLot(item.sto_kod, SecilenDepo, item.ekleme_bilgileri.parti_kodu, item.ekleme_bilgileri.lot_no);
                                }
                                else
                                {
                                    StokMiktari = StokMiktari - StokSqlite.GetAcikSiparisMiktari(item.sto_kod, SecilenDepo);
                                }
                            }

                            // Proforma siparişlerden düşülerek kontrol edilecek mi?
                            bool ProformaSiparisAktif = false;
                            if (_evrak.evraktipi == enum_GenelEvrakTipleri.ALINANSIPARIS && !_evrak.VerilenTeklifMi && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisStokEksiyeDusemezProformaSiparisleriDikkateAl")._GetBoolean)
                            {
                                ProformaSiparisAktif = true;
                            }

                            if (_evrak.evraktipi == enum_GenelEvrakTipleri.ALINANSIPARIS && _evrak.VerilenTeklifMi && AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifStokEksiyeDusemezProformaSiparisleriDikkateAl")._GetBoolean)
                            {
                                ProformaSiparisAktif = true;
                            }

                            if (_evrak.evraktipi == enum_GenelEvrakTipleri.PROFORMAALINANSIPARIS && AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisStokEksiyeDusemezProformaSiparisleriDikkateAl")._GetBoolean)
                            {
                                ProformaSiparisAktif = true;
                            }

                            // Pro-forma order quantities are also subtracted when enabled.
                            if (ProformaSiparisAktif)
                            {
                                if (SubeBazindaMi)
                                {
                                    StokMiktari = StokMiktari - StokSqlite.GetProformaSiparisMiktariPartiLot(item.sto_kod, SecilenDepo, item.ekleme_bilgileri.parti_kodu, item.ekleme_bilgileri.lot_no);
                                }
                                else
                                {
                                    StokMiktari = StokMiktari - StokSqlite.GetProformaSiparisMiktari(item.sto_kod, SecilenDepo);
                                }
                            }

                            // Verilen siparişlerden düşülerek kontrol edilecek mi?
                            bool VerilenSiparisAktif = false;
                            if (_evrak.evraktipi == enum_GenelEvrakTipleri.ALINANSIPARIS && !_evrak.VerilenTeklifMi && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisStokEksiyeDusemezVerilenSiparisleriDikkateAl")._GetBoolean)
                            {
                                VerilenSiparisAktif = true;
                            }

                            if (_evrak.evraktipi == enum_GenelEvrakTipleri.ALINANSIPARIS && _evrak.VerilenTeklifMi && AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifStokEksiyeDusemezVerilenSiparisleriDikkateAl")._GetBoolean)
                            {
                                VerilenSiparisAktif = true;
                            }

                            if (_evrak.evraktipi == enum_GenelEvrakTipleri.PROFORMAALINANSIPARIS && AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisStokEksiyeDusemezVerilenSiparisleriDikkateAl")._GetBoolean)
                            {
                                VerilenSiparisAktif = true;
                            }

                            // This adjustment adds, rather than subtracts, the amount
                            // `GetYoldakiMalMiktari` reports for the depot.
                            if (VerilenSiparisAktif)
                            {
                                if (SubeBazindaMi)
                                {
                                    StokMiktari = StokMiktari + StokSqlite.GetYoldakiMalMiktariPartiLot(item.sto_kod, SecilenDepo, item.ekleme_bilgileri.parti_kodu, item.ekleme_bilgileri.lot_no);
                                }
                                else
                                {
                                    StokMiktari = StokMiktari + StokSqlite.GetYoldakiMalMiktari(item.sto_kod, SecilenDepo);
                                }
                            }

                            // Worked example: 50 in stock, minus 20 open and 5 pro-forma, plus 10
                            // from `GetYoldakiMalMiktari`, gives 35. With 30 already in the basket
                            // and 10 being added, 35 − 40 = −5, so the item is rejected.
                            if ((StokMiktari - (OncekiMiktar + item.ekleme_bilgileri.Miktar)) < 0)
                            {
                                HataGoster(AppResource.genel_hata, AppResource.evrakgirisi_stok_seviyesi_yeterli_degil);
                                player.Load(GetStreamFromFile("beep_error.mp3"));
                                player.Loop = false;
                                player.Play();
                                return enum_evrak_siparis_ekleme_sonuc.Raf_Stok_Miktari_Yeterli_Degil;
                            }
                        }
                    }
                }
                else if ((_evrak.evraktipi == enum_GenelEvrakTipleri.SATISFATURASI && AppBase.KullaniciParametreleri._GetParametre("SatisFaturasiStokEksiyeDusemez")._GetBoolean) ||
                    (_evrak.evraktipi == enum_GenelEvrakTipleri.SARFCIKISFISI && AppBase.KullaniciParametreleri._GetParametre("SarfCikisFisiStokEksiyeDusemez")._GetBoolean) ||
                    (_evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLARARASI && AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkteStokEksiyeDusemez")._GetBoolean) ||
                    (_evrak.evraktipi == enum_GenelEvrakTipleri.STOKVIRMANFISI && AppBase.KullaniciParametreleri._GetParametre("StokVirmanFisindeStokEksiyeDusemez")._GetBoolean) ||
                    (_evrak.evraktipi == enum_GenelEvrakTipleri.DEPOLARARASINAKLIYE && AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkteStokEksiyeDusemez")._GetBoolean) ||
                    (_evrak.evraktipi == enum_GenelEvrakTipleri.SATISIRSALIYESI && AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiStokEksiyeDusemez")._GetBoolean))
                {
                    // This branch is reached for `RenkDetayli` items in other document types when
                    // that type's parameter is on. Returns are skipped. Each listed serial number
                    // must have a depot quantity of at least 1, and an item with no serial
                    // definitions passes.
                    if (!item.ekleme_bilgileri.SatisFaturasiIade)
                    {
                        int SecilenDepo = KaynakDepo.dep_no;
                        if (AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoFarkliOlsun")._GetBoolean)
                        {
                            SecilenDepo = AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoNo")._GetInt;
                        }

                        foreach (STOK_SERINO_TANIMLARI item2 in item.ekleme_bilgileri.serino_tanimlari)
                        {
                            if (StokSqlite.GetDepoMiktarWithSeriNo(item.sto_kod, SecilenDepo, item2.chz_serino) < 1)
                            {
                                HataGoster(AppResource.genel_hata, "Seri no : " + item2.chz_serino + " " + AppResource.evrakgirisi_stok_seviyesi_yeterli_degil);
                                player.Load(GetStreamFromFile("beep_error.mp3"));
                                player.Loop = false;
                                player.Play();
                                return enum_evrak_siparis_ekleme_sonuc.Raf_Stok_Miktari_Yeterli_Degil;
                            }
                        }
                    }
                }

                if (_evrak.evraktipi == enum_GenelEvrakTipleri.SATINALMATALEPFISI)
                {
                    // For purchase request slips, the parameter requires a purchase condition that
                    // is valid for the source depot on the document date.
                    if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAlisSartiGerekli")._GetBoolean)
                    {
                        FiyatTanimlamasi AlisSarti = StokSqlite.GetFiyatFromAlisSarti(item.sto_kod, "", KaynakDepo.dep_no, _evrak.EvrakTarihi);
                        // A missing condition and a condition whose `FiyatBrut` is 0 are rejected
                        // with the same message.
                        if (AlisSarti == null)
                        {
                            HataGoster(AppResource.genel_hata, "Stok alış şartı tanımlı değil!");
                            player.Load(GetStreamFromFile("beep_error.mp3"));
                            player.Loop = false;
                            player.Play();
                            return enum_evrak_siparis_ekleme_sonuc.Bilinmiyor;
                        }
                        else
                        {
                            if (AlisSarti.FiyatBrut == 0)
                            {
                                HataGoster(AppResource.genel_hata, "Stok alış şartı tanımlı değil!");
                                player.Load(GetStreamFromFile("beep_error.mp3"));
                                player.Loop = false;
                                player.Play();
                                return enum_evrak_siparis_ekleme_sonuc.Bilinmiyor;
                            }
                        }
                    }
                }

                // The price is converted to the document currency unless multi-currency is on for
                // `ALINANSIPARIS` (not as a quote) or for `PROFORMAALINANSIPARIS`. Those two cases
                // instead keep their own currency and receive a rate below.
                if (!(_evrak.evraktipi == enum_GenelEvrakTipleri.ALINANSIPARIS && !_evrak.VerilenTeklifMi && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisCokluDovizKullan")._GetBoolean) && !(_evrak.evraktipi == enum_GenelEvrakTipleri.PROFORMAALINANSIPARIS && AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisCokluDovizKullan")._GetBoolean))
                {
                    if (item.ekleme_bilgileri.BirimFiyat.DovizCinsi != _evrak.dovizcinsi)
                    {
                        Kur SecilenFiyatinKuru = new Kur();
                        // A price already in TRL keeps the freshly created `Kur` and is not looked
                        // up in `KurSqlite`. Other currencies load their rate for the
                        // `DovizFiyatNo` price number.
                        if (item.ekleme_bilgileri.BirimFiyat.DovizCinsi != enum_Doviz_Cinsi.TRL)
                        {
                            SecilenFiyatinKuru = KurSqlite.GetKur(item.ekleme_bilgileri.BirimFiyat.DovizCinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
                        }

                        // The gross price is moved through the two rates: price × price-currency
                        // rate ÷ document rate. For example, 10 at rate 32 on a document at rate
                        // 35 becomes about 9.14, and then the currency is set to the document's.
                        item.ekleme_bilgileri.BirimFiyat.FiyatBrut = item.ekleme_bilgileri.BirimFiyat.FiyatBrut * SecilenFiyatinKuru.dov_fiyat / _evrak.kur.dov_fiyat;
                        item.ekleme_bilgileri.BirimFiyat.DovizCinsi = _evrak.dovizcinsi;
                    }
                }

                // Eğer alınan siparişte ise, stoğun döviz cinsine göre, dövizin kuru otomatik olarak getirilsin seçeneği
                if ((_evrak.evraktipi == enum_GenelEvrakTipleri.ALINANSIPARIS && !_evrak.VerilenTeklifMi && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisCokluDovizKullan")._GetBoolean) || (_evrak.evraktipi == enum_GenelEvrakTipleri.PROFORMAALINANSIPARIS && AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisCokluDovizKullan")._GetBoolean))
                {
                    // In multi-currency mode the price keeps its own currency, and each line gets
                    // that currency's current rate stored on `BirimFiyat.Kur`.
                    item.ekleme_bilgileri.BirimFiyat.Kur = KurSqlite.GetKur(item.ekleme_bilgileri.BirimFiyat.DovizCinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
                }
            }

            // `AddUrun` is called only for a non-empty list. By this point every item has passed
            // every check, and `KaynakDepo` is the depot captured at the start.
            if (StokListesi.Count > 0)
            {
                // Evraka ürünleri ekliyoruz
                Sonuc = _evrak.AddUrun(StokListesi, BarkodOkumaMi, KaynakDepo);

                // Result values not listed here, including `Bilinmiyor`, show nothing. They still
                // reach the `BarkodFocus` and Scandit steps after the switch.
                switch (Sonuc)
                {
                    case enum_evrak_siparis_ekleme_sonuc.Sorun_Yok:
                        // The toast and the success beep are given only for barcode reads. Manual
                        // adds succeed silently here.
                        if (BarkodOkumaMi)
                        {
                            UserDialogs.Instance.Toast(AppResource.evrakgirisi_urunler_sepete_eklendi, TimeSpan.FromMilliseconds(200));
                            BarkodFocus();
                            player.Load(GetStreamFromFile("beep_ok.mp3"));
                            player.Loop = false;
                            player.Play();
                        }

                        // When `KoliEtiketi.Goster` is set, the added items are merged into the
                        // label list by `sto_kod`. A matching entry has its quantity increased,
                        // and otherwise the item is appended.
                        foreach (Stok item in StokListesi)
                        {
                            // Koli etiketi vb. bilgiler güncelleniyor
                            if (_evrak.Parametreler.KoliEtiketi.Goster)
                            {
                                bool ekle = false;
                                // Only the first entry with the same stock code is updated, and
                                // then the search stops.
                                foreach (Stok item2 in _evrak.Parametreler.KoliEtiketi.Stoklar)
                                {
                                    if (item2.sto_kod == item.sto_kod)
                                    {
                                        item2.ekleme_bilgileri.Miktar = item2.ekleme_bilgileri.Miktar + item.ekleme_bilgileri.Miktar;
                                        ekle = true;
                                        break;
                                    }
                                }

                                if (!ekle)
                                {
                                    _evrak.Parametreler.KoliEtiketi.Stoklar.Add(item);
                                }
                            }
                        }

                        // Automatic price-label printing runs only after a successful add on a
                        // price-label document with `StokEtiketiOtomatikYazdir` on.
                        if (_evrak.evraktipi == enum_GenelEvrakTipleri.FIYATETIKETIBASIMIEVRAGI && AppBase.KullaniciParametreleri._GetParametre("StokEtiketiOtomatikYazdir")._GetBoolean)
                        {
                            FiyatEtiketiYazdir();
                        }

                        break;
                    // Each failure result from `AddUrun` shows a short toast, returns focus to the
                    // barcode entry and plays the error beep. The quantity-over-order case uses
                    // `HataGoster` instead of a toast.
                    case enum_evrak_siparis_ekleme_sonuc.Urunler_Sipariste_Yok:
                        UserDialogs.Instance.Toast(AppResource.evrakgirisi_urunler_sipariste_yok, TimeSpan.FromMilliseconds(200));
                        BarkodFocus();
                        player.Load(GetStreamFromFile("beep_error.mp3"));
                        player.Loop = false;
                        player.Play();
                        break;
                    case enum_evrak_siparis_ekleme_sonuc.SiparisEvrakindaUrunVarMiktarFazla:
                        HataGoster(AppResource.genel_hata, AppResource.evrakgirisi_urun_miktari_siparis_miktarindan_fazla);
                        BarkodFocus();
                        player.Load(GetStreamFromFile("beep_error.mp3"));
                        player.Loop = false;
                        player.Play();
                        break;
                    case enum_evrak_siparis_ekleme_sonuc.maksimum_satir_sayisina_ulasildi:
                        UserDialogs.Instance.Toast(AppResource.evrakgirisi_maksimum_satir_sayisi_uyari, TimeSpan.FromMilliseconds(200));
                        BarkodFocus();
                        player.Load(GetStreamFromFile("beep_error.mp3"));
                        player.Loop = false;
                        player.Play();
                        break;
                    case enum_evrak_siparis_ekleme_sonuc.Error_SeriNoGirilmekZorunda:
                        UserDialogs.Instance.Toast("Seri no girilmek zorunda", TimeSpan.FromMilliseconds(200));
                        BarkodFocus();
                        player.Load(GetStreamFromFile("beep_error.mp3"));
                        player.Loop = false;
                        player.Play();
                        break;
                    case enum_evrak_siparis_ekleme_sonuc.Error_SeriNoDahaOnceEklenmis:
                        UserDialogs.Instance.Toast("Seri no daha önce eklenmiş", TimeSpan.FromMilliseconds(200));
                        BarkodFocus();
                        player.Load(GetStreamFromFile("beep_error.mp3"));
                        player.Loop = false;
                        player.Play();
                        break;
                    case enum_evrak_siparis_ekleme_sonuc.Error_BuStokBuStokCinsindeSecilemez:
                        UserDialogs.Instance.Toast("Bu stok, bu evrak cinsinde seçilemez!", TimeSpan.FromMilliseconds(200));
                        BarkodFocus();
                        player.Load(GetStreamFromFile("beep_error.mp3"));
                        player.Loop = false;
                        player.Play();
                        break;
                }
            }

            // This runs on every path that reaches the end, including an empty list. The early
            // returns above skip this call and the Scandit restart.
            BarkodFocus();

            // Bizim hazırladığımız bitti, Scandit'in kendini açması için bunu çağırıyoruz.
            if (ScanditAcik)
            {
                // When the Scandit picker is open, scanning is started again after processing, and
                // the call is not awaited.
                ScanditService.BarcodePicker.StartScanningAsync(false);
            }

            // The value returned is `AddUrun`'s result, or `Bilinmiyor` if the list was empty.
            return Sonuc;
        }
    }
}
