/*
 * Builds a new Evrak document for the Plasiyer main page and fills its parameter block and header
 * defaults from the per-user parameter store AppBase.KullaniciParametreleri. Related records such
 * as branches, depots, responsibility centres, projects, the price list, exchange rate and company
 * are looked up through the Sqlite helper classes. The single method runs in a fixed order:
 * construct the document, copy parameters, pick the series by document type, set general then
 * type-specific depots, set the remaining header defaults, and optionally continue the sequence
 * number from a file. Later steps overwrite fields set by earlier ones, so reordering changes
 * which value wins.
 */
using System;
using System.Collections.Generic;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Acr.UserDialogs;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using ZXing;
using ZXing.Client;
using ZXing.Common;
using ZXing.Mobile;

// using MessageBar; (names no namespace of the tree)
using FFImageLoading.Forms;

using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Depolar;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Firmalar;
using Fenvelia.Mikro.Stoklar;
// using Fenvelia.Mikro.Stoklar.Barkodlar; (names no namespace of the tree)
// using Fenvelia.Mikro.Stoklar.BirimSetleri; (names no namespace of the tree)
using Fenvelia.Mikro.SorumlulukMerkezleri;
// using Fenvelia.Mikro.Sube; (names no namespace of the tree)
using Fenvelia.Mikro.Subeler;
using Fenvelia.Mikro.Kurlar;
using Fenvelia.Mikro.Projeler;
// using Fenvelia.Mikro.Soforler; (names no namespace of the tree)

// using Fenvelia.Mikro.XamarinForms.Cs; (names no namespace of the tree)

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AnaSayfa : ContentPage
    {
        /// <summary>
        /// Returns a fully initialised but otherwise empty document whose type comes from Secenek.
        /// VerilenTeklifMi and SatisKontrolluIadeAlisFaturasiMi steer branches further down.
        /// KapamaSekli, NormalIade and TicaretTuru only reach the constructor. Every parameter read
        /// goes through _GetParametre with a literal key and a typed accessor (_GetBoolean,
        /// _GetInt, _GetString or _GetDouble), so a renamed key in the parameter store silently
        /// changes what this method reads.
        /// </summary>
        Evrak YeniGenelEvrakOlustur(Fenvelia.Mikro.Evraklar.enum_GenelEvrakTipleri Secenek, Fenvelia.Mikro.Evraklar.enum_KapamaSekli KapamaSekli, Fenvelia.Mikro.CariHesapHareket.enum_cha_normal_Iade NormalIade, Fenvelia.Mikro.CariHesapHareket.enum_cha_ticaret_turu TicaretTuru, bool VerilenTeklifMi, bool SatisKontrolluIadeAlisFaturasiMi, bool RafTransferiMi)
        {
            // The constructor receives the caller's closing mode, normal/return flag and trade
            // type, but lines further down assign normaliade, ticaretturu and the closing mode
            // again from the user defaults. The caller's values therefore only last until those
            // assignments. The two literal booleans are passed as they stand.
            Fenvelia.Mikro.Evraklar.Evrak e = new Fenvelia.Mikro.Evraklar.Evrak(Secenek, true, false, KapamaSekli, NormalIade, TicaretTuru);

            // VerilenTeklifMi is stored before anything else reads it, because both document-type
            // switches below check it inside the AlinanSiparis case. That check picks the
            // quotation series key and the quotation source-depot key instead of the
            // received-order ones.
            e.VerilenTeklifMi = VerilenTeklifMi;
            // This flag is read again near the end. For an AlisFaturasi it forces normaliade to
            // cha_iade whatever DefaultNormalIade says, so it has to be set on the document before
            // that check runs.
            e.SatisKontrolluIadeAlisFaturasiMi = SatisKontrolluIadeAlisFaturasiMi;

            // RafTransferiMi is only stored on the document here. Nothing else in this method
            // reads it back.
            e.RafTransferiMi = RafTransferiMi;

            // The tax definitions come from application-wide state on AppBase rather than from the
            // per-user parameter store, unlike almost everything that follows.
            e.Parametreler.vergitanimlari = AppBase._vergitanimlari;

            // The copy into e.Parametreler starts here. Each line maps one parameter key to one
            // field, and the accessor used (_GetBoolean, _GetInt, _GetString) fixes the type the
            // stored value is read as.
            e.Parametreler.Miktar2Arttir = AppBase.KullaniciParametreleri._GetParametre("StokEklemedeMiktar2Arttir")._GetBoolean;
            e.Parametreler.SiparisCagrilabilir_fl = AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiSiparisCagrilabilir")._GetBoolean;
            // MaksimumSatirSayisi is read as an integer. Whatever the store holds for
            // EvrakGirisiMaksimumSatirSayisi is copied as is, and no range check is applied here.
            e.Parametreler.MaksimumSatirSayisi = AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiMaksimumSatirSayisi")._GetInt;
            e.Parametreler.EvrakGirisiBarkodOkuyucuZorunlu = AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiBarkodOkuyucuZorunlu")._GetBoolean;
            // The KoliEtiketi settings, which run through the KoliEtiketiStokListesi keys, are
            // copied one by one from their KoliEtiketi-prefixed keys. They are copied whatever the
            // document type, so even document kinds that never print package labels carry them.
            e.Parametreler.KoliEtiketi.Goster = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiGoster")._GetBoolean;
            e.Parametreler.KoliEtiketi.BluetoothAygitIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiBluetoothAygitIsmi")._GetString;
            e.Parametreler.KoliEtiketi.Form = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiAktifFormDosyaAdi")._GetString;
            e.Parametreler.KoliEtiketi.Metin1 = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiVarsayilanDegerMetin1")._GetString;
            e.Parametreler.KoliEtiketi.Metin2 = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiVarsayilanDegerMetin2")._GetString;
            e.Parametreler.KoliEtiketi.Metin3 = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiVarsayilanDegerMetin3")._GetString;
            e.Parametreler.KoliEtiketi.Metin4 = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiVarsayilanDegerMetin4")._GetString;
            e.Parametreler.KoliEtiketi.Metin5 = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiVarsayilanDegerMetin5")._GetString;
            e.Parametreler.KoliEtiketi.OtomatikYazdir = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiOtomatikYazdir")._GetBoolean;
            e.Parametreler.KoliEtiketi.StokListesiAktif = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiAktif")._GetBoolean;
            // These two integers size the stock list on the label: a maximum row count and the
            // character count of the variable field. Both come straight from the store without
            // bounds.
            e.Parametreler.KoliEtiketi.StokListesiMaksimumSatirSayisi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMaksimumSatirSayisi")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiDegiskenAlanKarakterSayisi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiDegiskenAlanKarakterSayisi")._GetInt;
            // Six column switches follow, for stock code, name, short name, foreign name, quantity
            // and unit name. Each column also gets a matching start text, an initial value, a
            // spacing value and a maximum character count in the four blocks below, all keyed with
            // the same column suffix.
            e.Parametreler.KoliEtiketi.StokListesiAktifStokKodu = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiAktifStokKodu")._GetBoolean;
            e.Parametreler.KoliEtiketi.StokListesiAktifStokIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiAktifStokIsmi")._GetBoolean;
            e.Parametreler.KoliEtiketi.StokListesiAktifStokKisaIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiAktifStokKisaIsmi")._GetBoolean;
            e.Parametreler.KoliEtiketi.StokListesiAktifStokYabanciIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiAktifStokYabanciIsmi")._GetBoolean;
            e.Parametreler.KoliEtiketi.StokListesiAktifStokMiktar = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiAktifStokMiktar")._GetBoolean;
            e.Parametreler.KoliEtiketi.StokListesiAktifStokBirimAdi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiAktifStokBirimAdi")._GetBoolean;
            // The BaslangicMetni values are read as strings, one per column, in the same column
            // order as the switches above.
            e.Parametreler.KoliEtiketi.StokListesiBaslangicMetniStokKodu = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiBaslangicMetniStokKodu")._GetString;
            e.Parametreler.KoliEtiketi.StokListesiBaslangicMetniStokIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiBaslangicMetniStokIsmi")._GetString;
            e.Parametreler.KoliEtiketi.StokListesiBaslangicMetniStokKisaIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiBaslangicMetniStokKisaIsmi")._GetString;
            e.Parametreler.KoliEtiketi.StokListesiBaslangicMetniStokYabanciIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiBaslangicMetniStokYabanciIsmi")._GetString;
            e.Parametreler.KoliEtiketi.StokListesiBaslangicMetniStokMiktar = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiBaslangicMetniStokMiktar")._GetString;
            e.Parametreler.KoliEtiketi.StokListesiBaslangicMetniStokBirimAdi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiBaslangicMetniStokBirimAdi")._GetString;
            // The IlkDeger, Mesafe and MaksimumKarakter groups below are all read as integers, one
            // per column. Keeping the column suffix consistent across the four groups is what ties
            // a column's settings together.
            e.Parametreler.KoliEtiketi.StokListesiIlkDegerStokKodu = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiIlkDegerStokKodu")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiIlkDegerStokIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiIlkDegerStokIsmi")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiIlkDegerStokKisaIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiIlkDegerStokKisaIsmi")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiIlkDegerStokYabanciIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiIlkDegerStokYabanciIsmi")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiIlkDegerStokMiktar = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiIlkDegerStokMiktar")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiIlkDegerStokBirimAdi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiIlkDegerStokBirimAdi")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiMesafeStokKodu = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMesafeStokKodu")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiMesafeStokIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMesafeStokIsmi")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiMesafeStokKisaIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMesafeStokKisaIsmi")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiMesafeStokYabanciIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMesafeStokYabanciIsmi")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiMesafeStokMiktar = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMesafeStokMiktar")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiMesafeStokBirimAdi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMesafeStokBirimAdi")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiMaksimumKarakterStokKodu = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMaksimumKarakterStokKodu")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiMaksimumKarakterStokIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMaksimumKarakterStokIsmi")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiMaksimumKarakterStokKisaIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMaksimumKarakterStokKisaIsmi")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiMaksimumKarakterStokYabanciIsmi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMaksimumKarakterStokYabanciIsmi")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiMaksimumKarakterStokMiktar = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMaksimumKarakterStokMiktar")._GetInt;
            e.Parametreler.KoliEtiketi.StokListesiMaksimumKarakterStokBirimAdi = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMaksimumKarakterStokBirimAdi")._GetInt;
            // The quantity column additionally has a decimal-places count. No other column has a
            // matching OndalikHane setting among these reads.
            e.Parametreler.KoliEtiketi.StokListesiMaksimumKarakterStokMiktarOndalikHane = AppBase.KullaniciParametreleri._GetParametre("KoliEtiketiStokListesiMaksimumKarakterStokMiktarOndalikHane")._GetInt;
            // The label counter is not a stored parameter. It is reset to 1 for every document
            // this method builds.
            e.Parametreler.KoliEtiketi.Sayac = 1;
            // A fresh empty stock list is created for each new document, so label stock rows never
            // carry over from a previous document built by this method.
            e.Parametreler.KoliEtiketi.Stoklar = new List<Stok>();
            // Six flags tell document entry what to refuse when the customer account is locked:
            // taking orders, issuing invoices or dispatch notes, receiving invoices or dispatch
            // notes, and collecting payments. All are read as booleans regardless of document
            // type.
            e.Parametreler.CariKilitliIseSiparisAlma = AppBase.KullaniciParametreleri._GetParametre("CariKilitliIseSiparisAlma")._GetBoolean;
            e.Parametreler.CariKilitliIseFaturaKesme = AppBase.KullaniciParametreleri._GetParametre("CariKilitliIseFaturaKesme")._GetBoolean;
            e.Parametreler.CariKilitliIseIrsaliyeKesme = AppBase.KullaniciParametreleri._GetParametre("CariKilitliIseIrsaliyeKesme")._GetBoolean;
            e.Parametreler.CariKilitliIseFaturaAlma = AppBase.KullaniciParametreleri._GetParametre("CariKilitliIseFaturaAlma")._GetBoolean;
            e.Parametreler.CariKilitliIseIrsaliyeAlma = AppBase.KullaniciParametreleri._GetParametre("CariKilitliIseIrsaliyeAlma")._GetBoolean;
            e.Parametreler.CariKilitliIseTahsilatYapma = AppBase.KullaniciParametreleri._GetParametre("CariKilitliIseTahsilatYapma")._GetBoolean;
            // This flag and the three that follow share one pattern: read a switch, and only when
            // it is true look up four per-company targets, suffixed FirmaNo0 to FirmaNo3. When the
            // switch is false, the four target fields keep whatever the Evrak constructor gave
            // them.
            e.Parametreler.FirmaDegisinceSubeDegistir = AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceSubeDegistir")._GetBoolean;
            if (e.Parametreler.FirmaDegisinceSubeDegistir)
            {
                // Branch targets are looked up by an integer number, while responsibility centre
                // and project targets below are looked up by string code. The accessor has to
                // match the lookup method's parameter type.
                e.Parametreler.FirmaDegisinceSubeDegistirFirmaNo0 = SubeSqlite.GetSube(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceSubeDegistirFirmaNo0")._GetInt);
                e.Parametreler.FirmaDegisinceSubeDegistirFirmaNo1 = SubeSqlite.GetSube(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceSubeDegistirFirmaNo1")._GetInt);
                e.Parametreler.FirmaDegisinceSubeDegistirFirmaNo2 = SubeSqlite.GetSube(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceSubeDegistirFirmaNo2")._GetInt);
                e.Parametreler.FirmaDegisinceSubeDegistirFirmaNo3 = SubeSqlite.GetSube(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceSubeDegistirFirmaNo3")._GetInt);
            }
            // The depot variant of the per-company pattern. Each of the four keys holds a depot
            // number that is resolved through DepoSqlite.GetDepo.
            e.Parametreler.FirmaDegisinceDepoDegistir = AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceDepoDegistir")._GetBoolean;
            if (e.Parametreler.FirmaDegisinceDepoDegistir)
            {
                e.Parametreler.FirmaDegisinceDepoDegistirFirmaNo0 = DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceDepoDegistirFirmaNo0")._GetInt);
                e.Parametreler.FirmaDegisinceDepoDegistirFirmaNo1 = DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceDepoDegistirFirmaNo1")._GetInt);
                e.Parametreler.FirmaDegisinceDepoDegistirFirmaNo2 = DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceDepoDegistirFirmaNo2")._GetInt);
                e.Parametreler.FirmaDegisinceDepoDegistirFirmaNo3 = DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceDepoDegistirFirmaNo3")._GetInt);
            }
            // Responsibility centre targets are resolved by string code through
            // SorumlulukMerkeziSqlite only when the switch is on.
            e.Parametreler.FirmaDegisinceSorumlulukMerkeziDegistir = AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceSorumlulukMerkeziDegistir")._GetBoolean;
            if (e.Parametreler.FirmaDegisinceSorumlulukMerkeziDegistir)
            {
                e.Parametreler.FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo0 = SorumlulukMerkeziSqlite.GetSorumlulukMerkezi(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo0")._GetString);
                e.Parametreler.FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo1 = SorumlulukMerkeziSqlite.GetSorumlulukMerkezi(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo1")._GetString);
                e.Parametreler.FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo2 = SorumlulukMerkeziSqlite.GetSorumlulukMerkezi(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo2")._GetString);
                e.Parametreler.FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo3 = SorumlulukMerkeziSqlite.GetSorumlulukMerkezi(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo3")._GetString);
            }
            // Project targets are resolved by string code through ProjeSqlite only when the switch
            // is on.
            e.Parametreler.FirmaDegisinceProjeKoduDegistir = AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceProjeKoduDegistir")._GetBoolean;
            if (e.Parametreler.FirmaDegisinceProjeKoduDegistir)
            {
                e.Parametreler.FirmaDegisinceProjeKoduDegistirFirmaNo0 = ProjeSqlite.GetProje(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceProjeKoduDegistirFirmaNo0")._GetString);
                e.Parametreler.FirmaDegisinceProjeKoduDegistirFirmaNo1 = ProjeSqlite.GetProje(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceProjeKoduDegistirFirmaNo1")._GetString);
                e.Parametreler.FirmaDegisinceProjeKoduDegistirFirmaNo2 = ProjeSqlite.GetProje(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceProjeKoduDegistirFirmaNo2")._GetString);
                e.Parametreler.FirmaDegisinceProjeKoduDegistirFirmaNo3 = ProjeSqlite.GetProje(AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceProjeKoduDegistirFirmaNo3")._GetString);
            }
            // Unlike the four blocks above, the series switch and its four per-company series
            // strings are read unconditionally. The strings are stored raw here, without the comma
            // trimming later applied to the document's own series.
            e.Parametreler.FirmaDegisinceEvrakSeriDegistir = AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceEvrakSeriDegistir")._GetBoolean;
            e.Parametreler.FirmaDegisinceEvrakSeriDegistirFirmaNo0 = AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceEvrakSeriDegistirFirmaNo0")._GetString;
            e.Parametreler.FirmaDegisinceEvrakSeriDegistirFirmaNo1 = AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceEvrakSeriDegistirFirmaNo1")._GetString;
            e.Parametreler.FirmaDegisinceEvrakSeriDegistirFirmaNo2 = AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceEvrakSeriDegistirFirmaNo2")._GetString;
            e.Parametreler.FirmaDegisinceEvrakSeriDegistirFirmaNo3 = AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceEvrakSeriDegistirFirmaNo3")._GetString;
            // The four company numbers are read unconditionally as integers. They sit beside the
            // FirmaNo0 to FirmaNo3 targets above, which use the same index suffixes.
            e.Parametreler.FirmaDegisinceFirmaNo0 = AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceFirmaNo0")._GetInt;
            e.Parametreler.FirmaDegisinceFirmaNo1 = AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceFirmaNo1")._GetInt;
            e.Parametreler.FirmaDegisinceFirmaNo2 = AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceFirmaNo2")._GetInt;
            e.Parametreler.FirmaDegisinceFirmaNo3 = AppBase.KullaniciParametreleri._GetParametre("FirmaDegisinceFirmaNo3")._GetInt;
            // Stored integers are cast straight to the sorting enums. C# accepts any integer in
            // such a cast, so a stored number with no matching member is kept as an unnamed enum
            // value rather than rejected.
            e.Parametreler.sepet_siralama_secenegi = (enum_evrak_sepet_siralama_secenekleri)AppBase.KullaniciParametreleri._GetParametre("EvrakSepetSiralamaSecenegi")._GetInt;
            e.Parametreler.karsilama_siralama_secenegi = (enum_evrak_karsilama_siralama_secenekleri)AppBase.KullaniciParametreleri._GetParametre("EvrakKarsilamaSiralamaSecenegi")._GetInt;
            // The Gorme flags are one boolean per header field: company, branch, return flag,
            // trade type, series, sequence, document number and date, customer, closing, payment
            // plan, price list, currency, rate, project, responsibility centre, the three depots,
            // dates, the ten description lines and delivery type. They are copied for the document
            // entry screen to consult.
            e.Parametreler.GormeFirmaNo = AppBase.KullaniciParametreleri._GetParametre("GormeFirmaNo")._GetBoolean;
            e.Parametreler.GormeSubeNo = AppBase.KullaniciParametreleri._GetParametre("GormeSubeNo")._GetBoolean;
            e.Parametreler.GormeNormalIade = AppBase.KullaniciParametreleri._GetParametre("GormeNormalIade")._GetBoolean;
            e.Parametreler.GormeTicaretTuru = AppBase.KullaniciParametreleri._GetParametre("GormeTicaretTuru")._GetBoolean;
            e.Parametreler.GormeEvrakSeri = AppBase.KullaniciParametreleri._GetParametre("GormeEvrakSeri")._GetBoolean;
            e.Parametreler.GormeEvrakSira = AppBase.KullaniciParametreleri._GetParametre("GormeEvrakSira")._GetBoolean;
            e.Parametreler.GormeBelgeNo = AppBase.KullaniciParametreleri._GetParametre("GormeBelgeNo")._GetBoolean;
            e.Parametreler.GormeBelgeTarihi = AppBase.KullaniciParametreleri._GetParametre("GormeBelgeTarihi")._GetBoolean;
            e.Parametreler.GormeCariKodu = AppBase.KullaniciParametreleri._GetParametre("GormeCariKodu")._GetBoolean;
            e.Parametreler.GormeCariAdres = AppBase.KullaniciParametreleri._GetParametre("GormeCariAdres")._GetBoolean;
            e.Parametreler.GormeKapamaSekli = AppBase.KullaniciParametreleri._GetParametre("GormeKapamaSekli")._GetBoolean;
            e.Parametreler.GormeKapamaHesapKodu = AppBase.KullaniciParametreleri._GetParametre("GormeKapamaHesapKodu")._GetBoolean;
            e.Parametreler.GormeOdemePlani = AppBase.KullaniciParametreleri._GetParametre("GormeOdemePlani")._GetBoolean;
            e.Parametreler.GormeFiyatListesi = AppBase.KullaniciParametreleri._GetParametre("GormeFiyatListesi")._GetBoolean;
            e.Parametreler.GormeDovizCinsi = AppBase.KullaniciParametreleri._GetParametre("GormeDovizCinsi")._GetBoolean;
            e.Parametreler.GormeKur = AppBase.KullaniciParametreleri._GetParametre("GormeKur")._GetBoolean;
            e.Parametreler.GormeProje = AppBase.KullaniciParametreleri._GetParametre("GormeProje")._GetBoolean;
            e.Parametreler.GormeSorumlulukMerkezi = AppBase.KullaniciParametreleri._GetParametre("GormeSorumlulukMerkezi")._GetBoolean;
            e.Parametreler.GormeKaynakDepo = AppBase.KullaniciParametreleri._GetParametre("GormeKaynakDepo")._GetBoolean;
            e.Parametreler.GormeNakliyeDepo = AppBase.KullaniciParametreleri._GetParametre("GormeNakliyeDepo")._GetBoolean;
            e.Parametreler.GormeHedefDepo = AppBase.KullaniciParametreleri._GetParametre("GormeHedefDepo")._GetBoolean;
            e.Parametreler.GormeTarih = AppBase.KullaniciParametreleri._GetParametre("GormeTarih")._GetBoolean;
            e.Parametreler.GormeTeslimTarihi = AppBase.KullaniciParametreleri._GetParametre("GormeTeslimTarihi")._GetBoolean;
            e.Parametreler.GormeAciklama1 = AppBase.KullaniciParametreleri._GetParametre("GormeAciklama1")._GetBoolean;
            e.Parametreler.GormeAciklama2 = AppBase.KullaniciParametreleri._GetParametre("GormeAciklama2")._GetBoolean;
            e.Parametreler.GormeAciklama3 = AppBase.KullaniciParametreleri._GetParametre("GormeAciklama3")._GetBoolean;
            e.Parametreler.GormeAciklama4 = AppBase.KullaniciParametreleri._GetParametre("GormeAciklama4")._GetBoolean;
            e.Parametreler.GormeAciklama5 = AppBase.KullaniciParametreleri._GetParametre("GormeAciklama5")._GetBoolean;
            e.Parametreler.GormeAciklama6 = AppBase.KullaniciParametreleri._GetParametre("GormeAciklama6")._GetBoolean;
            e.Parametreler.GormeAciklama7 = AppBase.KullaniciParametreleri._GetParametre("GormeAciklama7")._GetBoolean;
            e.Parametreler.GormeAciklama8 = AppBase.KullaniciParametreleri._GetParametre("GormeAciklama8")._GetBoolean;
            e.Parametreler.GormeAciklama9 = AppBase.KullaniciParametreleri._GetParametre("GormeAciklama9")._GetBoolean;
            e.Parametreler.GormeAciklama10 = AppBase.KullaniciParametreleri._GetParametre("GormeAciklama10")._GetBoolean;
            e.Parametreler.GormeSiparisTeslimTuru = AppBase.KullaniciParametreleri._GetParametre("GormeSiparisTeslimTuru")._GetBoolean;
            // This is the only _GetDouble read in the method, so the over-fulfilment percentage
            // for orders can hold a fractional value.
            e.Parametreler.SiparisFazlaKarsilamaYuzdesi = AppBase.KullaniciParametreleri._GetParametre("SiparisFazlaKarsilamaYuzdesi")._GetDouble;
            // The permitted-item filters start here. For each of sixteen document kinds the same
            // six string filters are read: main groups, producers, aisles, brands, categories and
            // season codes. That is 96 reads in all, made whatever the new document's type.
            e.Parametreler.EkleyebilecegiAnaGruplarAlinanSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarAlinanSiparis")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerAlinanSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerAlinanSiparis")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarAlinanSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarAlinanSiparis")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarAlinanSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarAlinanSiparis")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerAlinanSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerAlinanSiparis")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariAlinanSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariAlinanSiparis")._GetString;
            // Proforma order filters follow the same six-field order as the received-order block
            // above.
            e.Parametreler.EkleyebilecegiAnaGruplarProformaSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarProformaSiparis")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerProformaSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerProformaSiparis")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarProformaSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarProformaSiparis")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarProformaSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarProformaSiparis")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerProformaSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerProformaSiparis")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariProformaSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariProformaSiparis")._GetString;
            // Issued-quotation filters are kept separate from received-order filters, even though
            // an issued quotation is built with the AlinanSiparis type plus the VerilenTeklifMi
            // flag.
            e.Parametreler.EkleyebilecegiAnaGruplarVerilenTeklif = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarVerilenTeklif")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerVerilenTeklif = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerVerilenTeklif")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarVerilenTeklif = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarVerilenTeklif")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarVerilenTeklif = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarVerilenTeklif")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerVerilenTeklif = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerVerilenTeklif")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariVerilenTeklif = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariVerilenTeklif")._GetString;
            // Sales invoice and sales dispatch note filters follow, each block keyed by its own
            // document suffix.
            e.Parametreler.EkleyebilecegiAnaGruplarSatisFaturasi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarSatisFaturasi")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerSatisFaturasi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerSatisFaturasi")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarSatisFaturasi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarSatisFaturasi")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarSatisFaturasi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarSatisFaturasi")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerSatisFaturasi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerSatisFaturasi")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariSatisFaturasi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariSatisFaturasi")._GetString;
            e.Parametreler.EkleyebilecegiAnaGruplarSatisIrsaliyesi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarSatisIrsaliyesi")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerSatisIrsaliyesi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerSatisIrsaliyesi")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarSatisIrsaliyesi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarSatisIrsaliyesi")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarSatisIrsaliyesi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarSatisIrsaliyesi")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerSatisIrsaliyesi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerSatisIrsaliyesi")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariSatisIrsaliyesi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariSatisIrsaliyesi")._GetString;
            // Three inter-depot blocks follow (order, dispatch and transport), each with the same
            // six filters.
            e.Parametreler.EkleyebilecegiAnaGruplarDepolarArasiSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarDepolarArasiSiparis")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerDepolarArasiSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerDepolarArasiSiparis")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarDepolarArasiSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarDepolarArasiSiparis")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarDepolarArasiSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarDepolarArasiSiparis")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerDepolarArasiSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerDepolarArasiSiparis")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariDepolarArasiSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariDepolarArasiSiparis")._GetString;
            e.Parametreler.EkleyebilecegiAnaGruplarDepolarArasiSevk = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarDepolarArasiSevk")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerDepolarArasiSevk = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerDepolarArasiSevk")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarDepolarArasiSevk = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarDepolarArasiSevk")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarDepolarArasiSevk = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarDepolarArasiSevk")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerDepolarArasiSevk = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerDepolarArasiSevk")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariDepolarArasiSevk = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariDepolarArasiSevk")._GetString;
            e.Parametreler.EkleyebilecegiAnaGruplarDepolarArasiNakliye = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarDepolarArasiNakliye")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerDepolarArasiNakliye = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerDepolarArasiNakliye")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarDepolarArasiNakliye = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarDepolarArasiNakliye")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarDepolarArasiNakliye = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarDepolarArasiNakliye")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerDepolarArasiNakliye = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerDepolarArasiNakliye")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariDepolarArasiNakliye = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariDepolarArasiNakliye")._GetString;
            // Consumption issue filters, then purchase invoice and purchase dispatch note filters,
            // follow the same six-field layout.
            e.Parametreler.EkleyebilecegiAnaGruplarSarfCikisi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarSarfCikisi")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerSarfCikisi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerSarfCikisi")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarSarfCikisi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarSarfCikisi")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarSarfCikisi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarSarfCikisi")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerSarfCikisi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerSarfCikisi")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariSarfCikisi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariSarfCikisi")._GetString;
            e.Parametreler.EkleyebilecegiAnaGruplarAlisFaturasi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarAlisFaturasi")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerAlisFaturasi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerAlisFaturasi")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarAlisFaturasi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarAlisFaturasi")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarAlisFaturasi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarAlisFaturasi")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerAlisFaturasi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerAlisFaturasi")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariAlisFaturasi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariAlisFaturasi")._GetString;
            e.Parametreler.EkleyebilecegiAnaGruplarAlisIrsaliyesi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarAlisIrsaliyesi")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerAlisIrsaliyesi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerAlisIrsaliyesi")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarAlisIrsaliyesi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarAlisIrsaliyesi")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarAlisIrsaliyesi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarAlisIrsaliyesi")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerAlisIrsaliyesi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerAlisIrsaliyesi")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariAlisIrsaliyesi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariAlisIrsaliyesi")._GetString;
            // Issued order, purchase request, stock label printing and the two return-request
            // kinds complete the sixteen filter blocks.
            e.Parametreler.EkleyebilecegiAnaGruplarVerilenSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarVerilenSiparis")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerVerilenSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerVerilenSiparis")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarVerilenSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarVerilenSiparis")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarVerilenSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarVerilenSiparis")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerVerilenSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerVerilenSiparis")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariVerilenSiparis = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariVerilenSiparis")._GetString;
            e.Parametreler.EkleyebilecegiAnaGruplarSatinAlmaTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarSatinAlmaTalep")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerSatinAlmaTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerSatinAlmaTalep")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarSatinAlmaTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarSatinAlmaTalep")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarSatinAlmaTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarSatinAlmaTalep")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerSatinAlmaTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerSatinAlmaTalep")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariSatinAlmaTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariSatinAlmaTalep")._GetString;
            e.Parametreler.EkleyebilecegiAnaGruplarStokEtiketBasimi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarStokEtiketBasimi")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerStokEtiketBasimi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerStokEtiketBasimi")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarStokEtiketBasimi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarStokEtiketBasimi")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarStokEtiketBasimi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarStokEtiketBasimi")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerStokEtiketBasimi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerStokEtiketBasimi")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariStokEtiketBasimi = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariStokEtiketBasimi")._GetString;
            e.Parametreler.EkleyebilecegiAnaGruplarAlisIadeTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarAlisIadeTalep")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerAlisIadeTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerAlisIadeTalep")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarAlisIadeTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarAlisIadeTalep")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarAlisIadeTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarAlisIadeTalep")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerAlisIadeTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerAlisIadeTalep")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariAlisIadeTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariAlisIadeTalep")._GetString;
            e.Parametreler.EkleyebilecegiAnaGruplarSatisIadeTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiAnaGruplarSatisIadeTalep")._GetString;
            e.Parametreler.EkleyebilecegiUreticilerSatisIadeTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiUreticilerSatisIadeTalep")._GetString;
            e.Parametreler.EkleyebilecegiReyonlarSatisIadeTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiReyonlarSatisIadeTalep")._GetString;
            e.Parametreler.EkleyebilecegiMarkalarSatisIadeTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiMarkalarSatisIadeTalep")._GetString;
            e.Parametreler.EkleyebilecegiKategorilerSatisIadeTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiKategorilerSatisIadeTalep")._GetString;
            e.Parametreler.EkleyebilecegiSezonKodlariSatisIadeTalep = AppBase.KullaniciParametreleri._GetParametre("EkleyebilecegiSezonKodlariSatisIadeTalep")._GetString;

            // The alternative currency number is set first, because the next comparison reads it
            // back from e.alternatifdovizcinsi rather than from the parameter.
            e.SetAlternatifDovizCinsi(AppBase.KullaniciParametreleri._GetParametre("AlternatifDovizCinsi")._GetInt);

            // When the alternative currency equals the application's main currency, no rate is
            // looked up and a default-constructed Kur is used.
            if (e.alternatifdovizcinsi == AppBase._ana_doviz_cinsi)
            {
                e.alternatifdovizkuru = new Kur();
            }
            else
            {
                // Otherwise the rate is fetched for that currency together with the DovizFiyatNo
                // string parameter. Whatever KurSqlite.GetKur returns is stored without a further
                // check.
                Kur DegisimKuru = KurSqlite.GetKur(e.alternatifdovizcinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);

                e.alternatifdovizkuru = DegisimKuru;
            }

            // The default price list number is read as an integer and resolved through
            // FiyatListesiSqlite before being handed to the document.
            int default_fiyat_liste_no = AppBase.KullaniciParametreleri._GetParametre("DefaultFiyatListeNo")._GetInt;

            e.SetFiyatListesi(Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatListesiSqlite.GetFiyatListesi(default_fiyat_liste_no));

            // The series starts as an empty string. Any document type without a case in the
            // following switch, and SayimSonuclariGirisFisi explicitly, ends up with an empty
            // series.
            string evrakseri = "";

            // Picks the parameter key holding the default series for the document's type. The
            // switch reads e.evraktipi, so it uses the type the constructor stored from Secenek.
            switch (e.evraktipi)
            {
                case enum_GenelEvrakTipleri.AlinanSiparis:

                    // Received orders and issued quotations share the AlinanSiparis type.
                    // VerilenTeklifMi decides whether the received-order key or the
                    // issued-quotation key supplies the series.
                    if (!e.VerilenTeklifMi)
                    {
                        evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_AlinanSiparis")._GetString;
                    }
                    else
                    {
                        evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_VerilenTeklif")._GetString;
                    }

                    break;

                case enum_GenelEvrakTipleri.SatisFaturasi:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_SatisFaturasi")._GetString;

                    break;

                case enum_GenelEvrakTipleri.SatisIrsaliyesi:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_SatisIrsaliyesi")._GetString;

                    break;

                // The sales return request type reads EvrakSeri_SatisIadeTalep, and the purchase
                // return request type below reads EvrakSeri_AlisIadeTalep. The key names are
                // shorter than the enum names.
                case enum_GenelEvrakTipleri.SatisIadeTalepFisiAlisinIadesi:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_SatisIadeTalep")._GetString;

                    break;

                case enum_GenelEvrakTipleri.AlisFaturasi:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_AlisFaturasi")._GetString;

                    break;

                case enum_GenelEvrakTipleri.AlisIrsaliyesi:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_AlisIrsaliyesi")._GetString;

                    break;

                case enum_GenelEvrakTipleri.AlisIadeTalepFisiSatisinIadesi:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_AlisIadeTalep")._GetString;

                    break;

                case enum_GenelEvrakTipleri.VerilenSiparis:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_VerilenSiparis")._GetString;

                    break;

                case enum_GenelEvrakTipleri.DepolarArasiSiparis:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_DepolarArasiSiparis")._GetString;

                    break;

                case enum_GenelEvrakTipleri.DepolarArasiSevk:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_DepolarArasiSevk")._GetString;

                    break;

                // DEPOLARARASI_SEVK_IRSALIYESI reads the same EvrakSeri_DepolarArasiSevk key as
                // DepolarArasiSevk, so both types start with the same default series.
                case enum_GenelEvrakTipleri.DEPOLARARASI_SEVK_IRSALIYESI:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_DepolarArasiSevk")._GetString;

                    break;

                case enum_GenelEvrakTipleri.DepolarArasiNakliyeFisi:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_DepolarArasiNakliye")._GetString;

                    break;

                case enum_GenelEvrakTipleri.SarfCikisiDepoFisi:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_SarfCikisiDepoFisi")._GetString;

                    break;

                // The count results entry type gets an explicit empty series and reads no
                // parameter.
                case enum_GenelEvrakTipleri.SayimSonuclariGirisFisi:

                    evrakseri = "";

                    break;

                case enum_GenelEvrakTipleri.SayimGirisiDepoFisi:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_SayimGirisiDepoFisi")._GetString;

                    break;

                // Payment, disbursement and expense documents read their own series keys like the
                // stock documents, even though the depot switch below has no case for them.
                case enum_GenelEvrakTipleri.Tahsilat:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_Tahsilat")._GetString;

                    break;

                case enum_GenelEvrakTipleri.Tediye:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_Tediye")._GetString;

                    break;

                case enum_GenelEvrakTipleri.Masraf:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_Masraf")._GetString;

                    break;

                case enum_GenelEvrakTipleri.StokEtiketBasimi:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_StokEtiketBasimi")._GetString;

                    break;

                case enum_GenelEvrakTipleri.StokVirmanFisi:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_StokVirmanFisi")._GetString;

                    break;

                case enum_GenelEvrakTipleri.KonsinyedenIadeIrsaliyesi:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_KonsinyedenIadeIrsaliyesi")._GetString;

                    break;

                case enum_GenelEvrakTipleri.KonsinyeIrsaliyesi:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_KonsinyeIrsaliyesi")._GetString;

                    break;

                case enum_GenelEvrakTipleri.SatinAlmaTalep:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_SatinAlmaTalep")._GetString;

                    break;

                case enum_GenelEvrakTipleri.ProformaSiparis:

                    evrakseri = AppBase.KullaniciParametreleri._GetParametre("EvrakSeri_ProformaSiparis")._GetString;

                    break;

            }

            // A stored series may list several values separated by commas, and only the part
            // before the first comma is used. For example "A,B,C" gives index 1, and Substring(0,
            // 1) yields "A". A value with no comma, or an empty string, gives -1 and is left
            // unchanged.
            int signPos = evrakseri.IndexOf(",");

            if (signPos != -1)
            {
                evrakseri = evrakseri.Substring(0, signPos);
            }

            // The series is written to the document only after trimming, so SetEvrakNoSeri never
            // sees the comma-separated list.
            e.SetEvrakNoSeri(evrakseri);

            // The general default depots are stored as strings, unlike the per-type overrides
            // below, which are read as integers. An empty string means no default was configured.
            string default_kaynak_depo_no = AppBase.KullaniciParametreleri._GetParametre("DefaultKaynakDepoNo")._GetString;
            string default_hedef_depo_no = AppBase.KullaniciParametreleri._GetParametre("DefaultHedefDepoNo")._GetString;
            string default_nakliye_depo_no = AppBase.KullaniciParametreleri._GetParametre("DefaultNakliyeDepoNo")._GetString;

            // A configured source depot string is parsed with int.Parse and resolved through
            // DepoSqlite. Every SetKaynakDepo call in this method passes false as its second
            // argument.
            if (default_kaynak_depo_no != "")
            {
                e.SetKaynakDepo(DepoSqlite.GetDepo(int.Parse(default_kaynak_depo_no)), false);
            }
            else
            {
                // With no configured source depot, depot number 1 is used. The target and
                // transport depots below fall back to number 1 in the same way.
                e.SetKaynakDepo(DepoSqlite.GetDepo(1), false);
            }

            // The target depot default is set for every document type, including types that never
            // use a target depot. The inter-depot cases below may then replace it.
            if (default_hedef_depo_no != "")
            {
                e.SetHedefDepo(DepoSqlite.GetDepo(int.Parse(default_hedef_depo_no)));
            }
            else
            {
                e.SetHedefDepo(DepoSqlite.GetDepo(1));
            }

            // The transport depot default follows the same empty-string rule. Only the
            // DepolarArasiNakliyeFisi case below can override it.
            if (default_nakliye_depo_no != "")
            {
                e.SetNakliyeDepo(DepoSqlite.GetDepo(int.Parse(default_nakliye_depo_no)));
            }
            else
            {
                e.SetNakliyeDepo(DepoSqlite.GetDepo(1));
            }

            // Applies per-type depot overrides on top of the general defaults just set. A stored
            // value of 0 means no override, so the general default stays. For example, if
            // SatisFaturasiKaynakDepoNo is 3 on a sales invoice, the source depot becomes depot 3,
            // and if it is 0 the DefaultKaynakDepoNo depot stays. Types without a case, such as
            // Tahsilat, Tediye, Masraf, both consignment types and DEPOLARARASI_SEVK_IRSALIYESI,
            // keep the general defaults.
            switch (e.evraktipi)
            {
                case enum_GenelEvrakTipleri.AlinanSiparis:

                    // As in the series switch, VerilenTeklifMi separates issued quotations from
                    // received orders. Each reads its own source-depot key.
                    if (!e.VerilenTeklifMi)
                    {
                        // The parameter is read twice, once for the zero test and once for the
                        // lookup. Both reads use the same key, so they must return the same number
                        // for the override to match the test.
                        if (AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisKaynakDepoNo")._GetInt != 0)
                        {
                            e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisKaynakDepoNo")._GetInt), false);
                        }
                    }
                    else
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifKaynakDepoNo")._GetInt != 0)
                        {
                            e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifKaynakDepoNo")._GetInt), false);
                        }
                    }

                    break;

                case enum_GenelEvrakTipleri.SatisFaturasi:

                    if (AppBase.KullaniciParametreleri._GetParametre("SatisFaturasiKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("SatisFaturasiKaynakDepoNo")._GetInt), false);
                    }

                    break;

                case enum_GenelEvrakTipleri.SatisIrsaliyesi:

                    if (AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiKaynakDepoNo")._GetInt), false);
                    }

                    break;

                case enum_GenelEvrakTipleri.SatisIadeTalepFisiAlisinIadesi:

                    if (AppBase.KullaniciParametreleri._GetParametre("SatisIadeTalepFisiAlisinIadesiKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("SatisIadeTalepFisiAlisinIadesiKaynakDepoNo")._GetInt), false);
                    }

                    break;

                case enum_GenelEvrakTipleri.AlisFaturasi:

                    if (AppBase.KullaniciParametreleri._GetParametre("AlisFaturasiKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("AlisFaturasiKaynakDepoNo")._GetInt), false);
                    }

                    break;

                case enum_GenelEvrakTipleri.AlisIrsaliyesi:

                    if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiKaynakDepoNo")._GetInt), false);
                    }

                    break;

                case enum_GenelEvrakTipleri.AlisIadeTalepFisiSatisinIadesi:

                    if (AppBase.KullaniciParametreleri._GetParametre("AlisIadeTalepFisiSatisinIadesiKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("AlisIadeTalepFisiSatisinIadesiKaynakDepoNo")._GetInt), false);
                    }

                    break;

                // An inter-depot dispatch can override the target and the source depot
                // independently. Either one left at 0 keeps its general default.
                case enum_GenelEvrakTipleri.DepolarArasiSevk:

                    if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkHedefDepoNo")._GetInt != 0)
                    {
                        e.SetHedefDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkHedefDepoNo")._GetInt));
                    }

                    if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkKaynakDepoNo")._GetInt), false);
                    }

                    break;

                // An inter-depot transport document is the only case that can override all three
                // depots, including the transport depot.
                case enum_GenelEvrakTipleri.DepolarArasiNakliyeFisi:

                    if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiNakliyeHedefDepoNo")._GetInt != 0)
                    {
                        e.SetHedefDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("DepolarArasiNakliyeHedefDepoNo")._GetInt));
                    }

                    if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiNakliyeKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("DepolarArasiNakliyeKaynakDepoNo")._GetInt), false);
                    }

                    if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiNakliyeNakliyeDepoNo")._GetInt != 0)
                    {
                        e.SetNakliyeDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("DepolarArasiNakliyeNakliyeDepoNo")._GetInt));
                    }

                    break;

                case enum_GenelEvrakTipleri.SarfCikisiDepoFisi:

                    if (AppBase.KullaniciParametreleri._GetParametre("SarfCikisiKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("SarfCikisiKaynakDepoNo")._GetInt), false);
                    }

                    break;

                case enum_GenelEvrakTipleri.SayimSonuclariGirisFisi:

                    if (AppBase.KullaniciParametreleri._GetParametre("SayimSonuclariGirisFisiKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("SayimSonuclariGirisFisiKaynakDepoNo")._GetInt), false);
                    }

                    break;

                case enum_GenelEvrakTipleri.SayimGirisiDepoFisi:

                    if (AppBase.KullaniciParametreleri._GetParametre("SayimGirisiDepoFisiKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("SayimGirisiDepoFisiKaynakDepoNo")._GetInt), false);
                    }

                    break;

                // Stock label printing adds a second special value. 0 keeps the general default,
                // -1 builds a depot in memory instead of looking one up, and any other number is
                // resolved through DepoSqlite.
                case enum_GenelEvrakTipleri.StokEtiketBasimi:

                    if (AppBase.KullaniciParametreleri._GetParametre("StokEtiketBasimiKaynakDepoNo")._GetInt != 0)
                    {
                        if (AppBase.KullaniciParametreleri._GetParametre("StokEtiketBasimiKaynakDepoNo")._GetInt != -1)
                        {
                            e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("StokEtiketBasimiKaynakDepoNo")._GetInt), false);
                        }
                        else
                        {
                            // For -1 the depot is built with number 0 and the name "Genel depo"
                            // and is not read from storage. It is then set as the source depot
                            // like a looked-up one.
                            Depo tmpDepo = new Depo(0);
                            tmpDepo.dep_adi = "Genel depo";
                            e.SetKaynakDepo(tmpDepo, false);
                        }
                    }
                                                
                    break;

                case enum_GenelEvrakTipleri.StokVirmanFisi:

                    if (AppBase.KullaniciParametreleri._GetParametre("StokVirmanFisiKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("StokVirmanFisiKaynakDepoNo")._GetInt), false);
                    }

                    break;

                case enum_GenelEvrakTipleri.VerilenSiparis:

                    if (AppBase.KullaniciParametreleri._GetParametre("VerilenSiparisKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("VerilenSiparisKaynakDepoNo")._GetInt), false);
                    }

                    break;

                // Inter-depot orders override target and source depots independently, in the same
                // way as inter-depot dispatches. The transport depot is left at its general
                // default.
                case enum_GenelEvrakTipleri.DepolarArasiSiparis:

                    if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSiparisHedefDepoNo")._GetInt != 0)
                    {
                        e.SetHedefDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSiparisHedefDepoNo")._GetInt));
                    }

                    if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSiparisKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSiparisKaynakDepoNo")._GetInt), false);
                    }

                    break;

                case enum_GenelEvrakTipleri.SatinAlmaTalep:

                    if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepKaynakDepoNo")._GetInt), false);
                    }

                    break;

                case enum_GenelEvrakTipleri.ProformaSiparis:

                    if (AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisKaynakDepoNo")._GetInt != 0)
                    {
                        e.SetKaynakDepo(DepoSqlite.GetDepo(AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisKaynakDepoNo")._GetInt), false);
                    }

                    break;

            }

            // An empty project code gives a default-constructed Proje instead of a lookup, so the
            // document always receives a project object from this block.
            string default_proje_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultProjeKodu")._GetString;

            if (default_proje_kodu != "")
            {
                e.SetProje(ProjeSqlite.GetProje(default_proje_kodu));
            }
            else
            {
                e.SetProje(new Proje());
            }

            // The closing account code string is passed through without lookup or trimming.
            e.SetKapamaHesapKodu(AppBase.KullaniciParametreleri._GetParametre("DefaultKapamaHesapKodu")._GetString);
            // This replaces the normal/return value passed to the constructor with the user's
            // stored default. Any caller wanting a specific value only gets it from the
            // AlisFaturasi rules below.
            e.normaliade = (Fenvelia.Mikro.CariHesapHareket.enum_cha_normal_Iade)AppBase.KullaniciParametreleri._GetParametre("DefaultNormalIade")._GetInt;

            // The two overrides run after the general default so they win. Either the
            // AlisFaturasindaOtomatikIadeYap parameter or the SatisKontrolluIadeAlisFaturasiMi
            // argument alone turns a purchase invoice into a return. Other document types keep
            // DefaultNormalIade.
            if (e.evraktipi == enum_GenelEvrakTipleri.AlisFaturasi)
            {
                if (AppBase.KullaniciParametreleri._GetParametre("AlisFaturasindaOtomatikIadeYap")._GetBoolean)
                {
                    e.normaliade = Fenvelia.Mikro.CariHesapHareket.enum_cha_normal_Iade.cha_iade;
                }

                if (e.SatisKontrolluIadeAlisFaturasiMi)
                {
                    e.normaliade = Fenvelia.Mikro.CariHesapHareket.enum_cha_normal_Iade.cha_iade;
                }
            }

            // The trade type and closing mode are likewise replaced by stored defaults, cast from
            // integers without range checks, overriding the constructor arguments.
            e.ticaretturu = (Fenvelia.Mikro.CariHesapHareket.enum_cha_ticaret_turu)AppBase.KullaniciParametreleri._GetParametre("DefaultTicaretTuru")._GetInt;
            e.SetKapamaSekli((enum_KapamaSekli)AppBase.KullaniciParametreleri._GetParametre("DefaultKapamaSekli")._GetInt);

            // An empty responsibility centre code gives a default-constructed SorumlulukMerkezi,
            // as with the project above.
            string default_sorumluluk_merkezi_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultSorumlulukMerkeziKodu")._GetString;

            if (default_sorumluluk_merkezi_kodu != "")
            {
                e.SetSorumlulukMerkezi(SorumlulukMerkeziSqlite.GetSorumlulukMerkezi(default_sorumluluk_merkezi_kodu));
            }
            else
            {
                e.SetSorumlulukMerkezi(new SorumlulukMerkezi());
            }

            // Company and branch come from integer defaults resolved through the Sqlite helpers.
            // Unlike the project and responsibility centre, there is no empty or zero branch here,
            // so the lookup result is stored as returned.
            e.SetFirma(FirmaSqlite.GetFirma(AppBase.KullaniciParametreleri._GetParametre("DefaultMikroFirmaNo")._GetInt));
            e.SetSube(SubeSqlite.GetSube(AppBase.KullaniciParametreleri._GetParametre("DefaultMikroSubeNo")._GetInt));
            // The representative code comes from the CariPersonelKodu parameter.
            e.SetTemsilciKodu(AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
            // The user number passes through Convert.ToInt32 after being read with _GetInt.
            e.SetMikroUserNo(Convert.ToInt32(AppBase.KullaniciParametreleri._GetParametre("MikroUserNo")._GetInt));
            // The delivery type is set from its string default whatever the document type.
            e.SetSip_TeslimTuru(AppBase.KullaniciParametreleri._GetParametre("DefaultSiparisTeslimTuru")._GetString);
            // The e-dispatch header fields are filled one by one from their Default-prefixed keys,
            // for every document type. Most are strings passed through unchanged. The
            // printed-document flag is a boolean, and the e-dispatch type is cast from an integer.
            e.SetEIrsaliyeMatbuMu(AppBase.KullaniciParametreleri._GetParametre("DefaultMatbuEvrakMi")._GetBoolean);
            e.SetEIrsaliyeTasiyiciFirmaKodu(AppBase.KullaniciParametreleri._GetParametre("DefaultTasiyiciFirmaKodu")._GetString);
            e.SetEIrsaliyeKargoNumarasi(AppBase.KullaniciParametreleri._GetParametre("DefaultKargoNumarasi")._GetString);
            e.SetEIrsaliyeZincirToptanci(AppBase.KullaniciParametreleri._GetParametre("DefaultZincirToptanci")._GetString);
            e.SetEIrsaliyeZincirBayi(AppBase.KullaniciParametreleri._GetParametre("DefaultZincirBayi")._GetString);
            e.SetEIrsaliyeAsamaBilgisi(AppBase.KullaniciParametreleri._GetParametre("DefaultAsamaBilgisiNumarasi")._GetString);
            e.SetEIrsaliyeTasimaYontemi(AppBase.KullaniciParametreleri._GetParametre("DefaultTasimaYontemi")._GetString);
            e.SetEIrsaliyeAracTipi(AppBase.KullaniciParametreleri._GetParametre("DefaultAracTipi")._GetString);
            e.SetEIrsaliyeGuzergahKodu(AppBase.KullaniciParametreleri._GetParametre("DefaultGuzergahKodu")._GetString);
            e.SetEIrsaliyeDetayBilgi(AppBase.KullaniciParametreleri._GetParametre("DefaultDetayBilgi")._GetString);
            e.SetEIrsaliyeSofor1Adi(AppBase.KullaniciParametreleri._GetParametre("DefaultSofor1Adi")._GetString);
            e.SetEIrsaliyeSofor1Soyadi(AppBase.KullaniciParametreleri._GetParametre("DefaultSofor1Soyadi")._GetString);
            e.SetEIrsaliyeSofor1TCKN(AppBase.KullaniciParametreleri._GetParametre("DefaultSofor1TCKN")._GetString);
            e.SetEIrsaliyeSofor2Adi(AppBase.KullaniciParametreleri._GetParametre("DefaultSofor2Adi")._GetString);
            e.SetEIrsaliyeSofor2Soyadi(AppBase.KullaniciParametreleri._GetParametre("DefaultSofor2Soyadi")._GetString);
            e.SetEIrsaliyeSofor2TCKN(AppBase.KullaniciParametreleri._GetParametre("DefaultSofor2TCKN")._GetString);
            e.SetEIrsaliyeAracPlakasi(AppBase.KullaniciParametreleri._GetParametre("DefaultAracPlakasi")._GetString);
            e.SetEIrsaliyeDorsePlakasi1(AppBase.KullaniciParametreleri._GetParametre("DefaultDorsePlakasi1")._GetString);
            e.SetEIrsaliyeDorsePlakasi2(AppBase.KullaniciParametreleri._GetParametre("DefaultDorsePlakasi2")._GetString);
            // The stored integer is cast to enum_sth_eirs_tipi without checking that it names a
            // member.
            e.SetEIrsaliyeTipi((Fenvelia.Mikro.StokHareket.enum_sth_eirs_tipi)AppBase.KullaniciParametreleri._GetParametre("DefaultEIrsaliyeTipi")._GetInt);
            e.SetEIrsaliyeMatbuBelgeNo(AppBase.KullaniciParametreleri._GetParametre("DefaultMatbuBelgeNo")._GetString);

            // The comparison is an exact, case-sensitive string match on "Aktarilacak". Any other
            // value, including an empty one, marks the document as created on the mobile device.
            if (AppBase.KullaniciParametreleri._GetParametre("DefaultEvrakKayitDurumu")._GetString == "Aktarilacak")
            {
                e.aktarimdurumu = enum_EvrakAktarimDurumu.Aktarilacak;
            }
            else
            {
                e.aktarimdurumu = enum_EvrakAktarimDurumu.MobilCihazdaOlusturuldu;
            }

            // When enabled, the sequence number continues from a number kept in a file whose path
            // GetEvrakSiraNoFileNameWithPath computes from this document. This runs after the
            // series, depots, company and branch are set on e.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniEvrakSiraNoOfflineVer")._GetBoolean)
            {
                try
                {
                    // A missing file skips the step and leaves the sequence number as the
                    // constructor set it. The outer catch also covers any failure while building
                    // the path or checking existence.
                    if (System.IO.File.Exists(GetEvrakSiraNoFileNameWithPath(e)))
                    {
                        try
                        {
                            // Only the first line of the file is read. The path is computed a
                            // second time for the reader.
                            System.IO.StreamReader sr = new System.IO.StreamReader(GetEvrakSiraNoFileNameWithPath(e));
                            string tmpEvrakSiraNo = sr.ReadLine();
                            sr.Close();

                            // The stored number is incremented by one. For example a first line of
                            // "41" gives sequence 42. An unreadable or non-numeric line makes
                            // int.Parse throw, the inner catch takes it, and the sequence stays
                            // unchanged.
                            e.SetEvraknoSira(int.Parse(tmpEvrakSiraNo) + 1);
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {

                }
            }

            // Label type, print type and label count are set together inside one try. If any call
            // throws, the ones after it in this block are not made, and the method carries on.
            try
            {
                e.SetEtiketTipi(AppBase.KullaniciParametreleri._GetParametre("DefaultEtiketTipi")._GetInt);
                e.SetBasimTipi(AppBase.KullaniciParametreleri._GetParametre("DefaultBasimTipi")._GetInt);
                e.SetEtiketAdeti(AppBase.KullaniciParametreleri._GetParametre("DefaultEtiketAdeti")._GetInt);
            }
            catch
            {

            }

            // Alış İrsaliyesinde Belge No, eğer Özelleştirilmiş Alan Gruplarından "Alış İrsaliyesi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                // Document number defaults exist only for purchase dispatch notes and purchase
                // requests, and each applies only when that type's own custom-field switch is on.
                // Other types keep whatever document number the constructor left.
                e.SetBelgeNo(AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiBelgeNoVarsayilanDeger")._GetString);
            }

            // Satın Alma Talebinde Belge No, eğer Özelleştirilmiş Alan Gruplarından "Satın Alma Talebi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.SatinAlmaTalep && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                e.SetBelgeNo(AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepBelgeNoVarsayilanDeger")._GetString);
            }

            // Each description line starts from its general DefaultAciklama value. It is then
            // replaced by a type-specific default when the document is a purchase dispatch note or
            // purchase request with the custom-field switch on. The two conditions test different
            // types, so at most one replacement applies.
            string tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("DefaultAciklama1")._GetString;

            // Alış İrsaliyesinde Açıklama1, eğer Özelleştirilmiş Alan Gruplarından "Alış İrsaliyesi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                // For a purchase dispatch note with
                // AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan true, the type-specific value
                // replaces the general default even when it is an empty string.
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama1VarsayilanDeger")._GetString;
            }

            // Satın Alma Talebinde Açıklama1, eğer Özelleştirilmiş Alan Gruplarından "Satın Alma Talebi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.SatinAlmaTalep && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                // For a purchase request with SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan
                // true, the type-specific value replaces the general default even when it is an
                // empty string.
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama1VarsayilanDeger")._GetString;
            }

            // The chosen value is written before the temporary variable is reused, so each line
            // keeps its own result.
            e.SetAciklama1(tmpAciklamaVarsayilanDeger);

            // The temporary variable is reset from the next general default before the overrides
            // run. Without this reset, line one's value would carry into line two whenever no
            // override applied.
            tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("DefaultAciklama2")._GetString;

            // Alış İrsaliyesinde Açıklama2, eğer Özelleştirilmiş Alan Gruplarından "Alış İrsaliyesi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama2VarsayilanDeger")._GetString;
            }

            // Satın Alma Talebinde Açıklama2, eğer Özelleştirilmiş Alan Gruplarından "Satın Alma Talebi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.SatinAlmaTalep && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama2VarsayilanDeger")._GetString;
            }

            // Lines three to ten below repeat the same reset, override and write sequence, each
            // with its own numbered keys.
            e.SetAciklama2(tmpAciklamaVarsayilanDeger);

            tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("DefaultAciklama3")._GetString;

            // Alış İrsaliyesinde Açıklama3, eğer Özelleştirilmiş Alan Gruplarından "Alış İrsaliyesi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama3VarsayilanDeger")._GetString;
            }

            // Satın Alma Talebinde Açıklama3, eğer Özelleştirilmiş Alan Gruplarından "Satın Alma Talebi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.SatinAlmaTalep && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama3VarsayilanDeger")._GetString;
            }

            e.SetAciklama3(tmpAciklamaVarsayilanDeger);

            tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("DefaultAciklama4")._GetString;

            // Alış İrsaliyesinde Açıklama4, eğer Özelleştirilmiş Alan Gruplarından "Alış İrsaliyesi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama4VarsayilanDeger")._GetString;
            }

            // Satın Alma Talebinde Açıklama4, eğer Özelleştirilmiş Alan Gruplarından "Satın Alma Talebi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.SatinAlmaTalep && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama4VarsayilanDeger")._GetString;
            }

            e.SetAciklama4(tmpAciklamaVarsayilanDeger);

            tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("DefaultAciklama5")._GetString;

            // Alış İrsaliyesinde Açıklama5, eğer Özelleştirilmiş Alan Gruplarından "Alış İrsaliyesi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama5VarsayilanDeger")._GetString;
            }

            // Satın Alma Talebinde Açıklama5, eğer Özelleştirilmiş Alan Gruplarından "Satın Alma Talebi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.SatinAlmaTalep && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama5VarsayilanDeger")._GetString;
            }

            e.SetAciklama5(tmpAciklamaVarsayilanDeger);

            tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("DefaultAciklama6")._GetString;

            // Alış İrsaliyesinde Açıklama6, eğer Özelleştirilmiş Alan Gruplarından "Alış İrsaliyesi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama6VarsayilanDeger")._GetString;
            }

            // Satın Alma Talebinde Açıklama6, eğer Özelleştirilmiş Alan Gruplarından "Satın Alma Talebi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.SatinAlmaTalep && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama6VarsayilanDeger")._GetString;
            }

            e.SetAciklama6(tmpAciklamaVarsayilanDeger);

            tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("DefaultAciklama7")._GetString;

            // Alış İrsaliyesinde Açıklama7, eğer Özelleştirilmiş Alan Gruplarından "Alış İrsaliyesi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama7VarsayilanDeger")._GetString;
            }

            // Satın Alma Talebinde Açıklama7, eğer Özelleştirilmiş Alan Gruplarından "Satın Alma Talebi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.SatinAlmaTalep && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama7VarsayilanDeger")._GetString;
            }

            e.SetAciklama7(tmpAciklamaVarsayilanDeger);

            tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("DefaultAciklama8")._GetString;

            // Alış İrsaliyesinde Açıklama8, eğer Özelleştirilmiş Alan Gruplarından "Alış İrsaliyesi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama8VarsayilanDeger")._GetString;
            }

            // Satın Alma Talebinde Açıklama8, eğer Özelleştirilmiş Alan Gruplarından "Satın Alma Talebi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.SatinAlmaTalep && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama8VarsayilanDeger")._GetString;
            }

            e.SetAciklama8(tmpAciklamaVarsayilanDeger);

            tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("DefaultAciklama9")._GetString;

            // Alış İrsaliyesinde Açıklama9, eğer Özelleştirilmiş Alan Gruplarından "Alış İrsaliyesi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama9VarsayilanDeger")._GetString;
            }

            // Satın Alma Talebinde Açıklama9, eğer Özelleştirilmiş Alan Gruplarından "Satın Alma Talebi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.SatinAlmaTalep && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama9VarsayilanDeger")._GetString;
            }

            e.SetAciklama9(tmpAciklamaVarsayilanDeger);

            tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("DefaultAciklama10")._GetString;

            // Alış İrsaliyesinde Açıklama10, eğer Özelleştirilmiş Alan Gruplarından "Alış İrsaliyesi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama10VarsayilanDeger")._GetString;
            }

            // Satın Alma Talebinde Açıklama10, eğer Özelleştirilmiş Alan Gruplarından "Satın Alma Talebi" seçilmiş ise güncellenir
            if (e.evraktipi == enum_GenelEvrakTipleri.SatinAlmaTalep && AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
            {
                tmpAciklamaVarsayilanDeger = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama10VarsayilanDeger")._GetString;
            }

            // The tenth description line is the last default written. Nothing after this changes
            // the document.
            e.SetAciklama10(tmpAciklamaVarsayilanDeger);

            // The document goes back to the caller with parameters, series, depots and header
            // defaults set.
            return e;
        }
    }
}
