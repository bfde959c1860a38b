/*
 * Pages build a document by calling the Set methods for the header and AddUrun, AddTahsilat,
 * AddMasraf and the Add...Hareketi methods for lines, and most changes raise EvrakChanged so bound
 * views can refresh. AddUrun turns a stock and its adding details into the record its document
 * type needs, ties stock lines to order lines through SiparisKarsila, and prices the line in
 * SatirTutarlari. The total methods later sum those stored amounts rather than recomputing them.
 * The Get...Hareketleri methods slice the one basket list by line type. WriteToBinaryWriter and
 * ReadFromBinaryReader must list the same fields in the same order, or every later field is
 * misread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.DepolarArasiSiparisler;
using Fenvelia.Mikro.Depolar;
using Fenvelia.Mikro.Firmalar;
using Fenvelia.Mikro.IadeTalepleri;
using Fenvelia.Mikro.Kurlar;
using Fenvelia.Mikro.Masraflar;
using Fenvelia.Mikro.Projeler;
using Fenvelia.Mikro.SatinalmaTalepleri;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.SorumlulukMerkezleri;
using Fenvelia.Mikro.StokHareket;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.Subeler;
using Fenvelia.Mikro.Tahsilatlar;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// A document being entered on the phone: its header (type, customer, warehouses, company,
    /// currency, series and number, descriptions, e-dispatch details) and its basket. The basket
    /// is one list of SepetListItem; each line holds the Mikro record its document type makes
    /// (order, stock movement, warehouse order, return request, purchase request, count, label,
    /// payment or expense, pallet). Totals are worked out from the lines. The whole document is
    /// stored in the offline queue as bytes (WriteToByteArray / ReadFromByteArray).
    /// </summary>
    public class Evrak
    {
        /// <summary>
        /// Raised through CallChangeEvent after most changes; subscribers receive this document and
        /// empty event args.
        /// </summary>
        public event EventHandler EvrakChanged;

        //  ==============================  HEADER  ==============================//
        public enum_GenelEvrakTipleri evraktipi { get; set; }
        public bool yenikayit { get; set; }
        /// <summary>
        /// Set to true by SiparisKarsilamaYap when order lines are brought into a document that is
        /// not itself an order. It is written and read back with the header.
        /// </summary>
        public bool sipariskarsilamami { get; set; }
        /// <summary>
        /// A locked document refuses stocks added by hand (IsElleStokEklenebilir) and any edit
        /// (IsEvrakDuzenlenebilir), so DeleteSatir refuses too.
        /// </summary>
        public bool evrakkilitli { get; set; }
        /// <summary>
        /// The value Aktarildi makes IsEvrakDuzenlenebilir false, so lines of a sent document
        /// cannot be deleted.
        /// </summary>
        public enum_EvrakAktarimDurumu aktarimdurumu { get; set; }
        public int offlinerecno { get; set; }
        public int mikro_user_no { get; set; }

        public Cari cari { get; set; }
        public int sevkadresno { get; set; }
        public string TemsilciKodu { get; set; }
        public Firma Firma { get; set; }
        public Sube Sube { get; set; }
        public Depo KaynakDepo { get; set; }
        public Depo HedefDepo { get; set; }
        public Depo NakliyeDepo { get; set; }
        public Proje proje { get; set; }
        public SorumlulukMerkezi sorumlulukmerkezi { get; set; }
        public FiyatListesi FiyatListesi { get; set; }
        /// <summary>
        /// The document's currency number. Getchagrupno compares it with the customer's three
        /// currencies, and AnaDovize treats TRL as the main currency.
        /// </summary>
        public int dovizcinsi { get; set; }
        /// <summary>
        /// Its dov_fiyat is copied into each line when the line is added; changing kur later leaves
        /// existing lines at the rate they were given.
        /// </summary>
        public Kur kur { get; set; }
        /// <summary>
        /// The alternative currency and its rate are kept in memory only. WriteToBinaryWriter
        /// writes neither, so a read-back document has 0 and a new Kur here.
        /// </summary>
        public int alternatifdovizcinsi { get; set; }
        public Kur alternatifdovizkuru { get; set; }
        public int odemeplani { get; set; }
        public enum_KapamaSekli kapamasekli { get; set; }
        public string kapamahesapkodu { get; set; }
        public enum_cha_normal_Iade normaliade { get; set; }
        public enum_cha_ticaret_turu ticaretturu { get; set; }

        public string EvrakNoSeri { get; set; }
        public int EvrakNoSira { get; set; }
        public DateTime EvrakTarihi { get; set; }
        public string BelgeNo { get; set; }
        public DateTime BelgeTarihi { get; set; }
        public DateTime SevkTeslimTarihi { get; set; }
        public string sip_teslimturu { get; set; }
        public string EximKodu { get; set; }

        public string aciklama1 { get; set; }
        public string aciklama2 { get; set; }
        public string aciklama3 { get; set; }
        public string aciklama4 { get; set; }
        public string aciklama5 { get; set; }
        public string aciklama6 { get; set; }
        public string aciklama7 { get; set; }
        public string aciklama8 { get; set; }
        public string aciklama9 { get; set; }
        public string aciklama10 { get; set; }

        public bool VerilenTeklifMi { get; set; }
        public bool SatisKontrolluIadeAlisFaturasiMi { get; set; }
        public bool RafTransferiMi { get; set; }
        public bool TacirKart { get; set; }
        public bool SiparisKarsilamaDepoNoyuSiparistenOku { get; set; }
        public bool iadetalepfaturalastirmami { get; set; }
        public string iadetalepfaturalastirmaevrakseri { get; set; }
        public int iadetalepfaturalastirmaevraksira { get; set; }
        public string MuhurAcilis { get; set; }
        public string MuhurKapanis { get; set; }
        public bool MuhurKapanisAktif { get; set; }
        public bool PashaBank { get; set; }
        public int PashaBankOrderID { get; set; }
        public string PashaBankOrderStatus { get; set; }
        public int etiket_basimi_basim_tipi { get; set; }
        public int etiket_basimi_etiket_adeti { get; set; }
        public int etiket_basimi_etiket_tipi { get; set; }
        public string EevrakSendDocumentMessage { get; set; }
        public string EevrakValidationDescription { get; set; }
        /// <summary>
        /// Codes of the promotions applied to this document.
        /// </summary>
        public List<string> UygulananPromosyonlar { get; set; }
        /// <summary>
        /// Supplies the line limit, the barcode-reader requirement and the tax table
        /// (vergitanimlari) that AddUrun, IsElleStokEklenebilir and VergiYuzdesi read.
        /// </summary>
        public EvrakParametreleri Parametreler { get; set; }

        /// <summary>
        /// The e-dispatch details, changed only through the SetEIrsaliye... methods and written
        /// right after the header.
        /// </summary>
        E_IRSALIYE_DETAYLARI _eirsaliye;
        /// <summary>
        /// The whole basket in display order. Every line type lives in this one list, and the
        /// Get... views filter it by SepetListItem.Type.
        /// </summary>
        List<SepetListItem> _sepet;
        /// <summary>
        /// Sales lines offered for a sales-checked return. They are held apart from the basket, so
        /// they count in no total and are not part of the bytes.
        /// </summary>
        List<STOK_HAREKETLERI> _satis_kontrollu_iade_stok_hareketleri;

        /// <summary>
        /// Every string starts empty and every object reference is set, so serialization and the
        /// reads of cari, KaynakDepo, HedefDepo and kur work on a fresh document. The three dates
        /// start at the current local time.
        /// </summary>
        public Evrak()
        {
            cari = new Cari();
            TemsilciKodu = "";
            Firma = new Firma();
            Sube = new Sube();
            KaynakDepo = new Depo();
            HedefDepo = new Depo();
            NakliyeDepo = new Depo();
            proje = new Proje();
            sorumlulukmerkezi = new SorumlulukMerkezi();
            FiyatListesi = new FiyatListesi();
            kur = new Kur();
            alternatifdovizkuru = new Kur();
            kapamahesapkodu = "";
            EvrakNoSeri = "";
            EvrakTarihi = DateTime.Now;
            BelgeNo = "";
            BelgeTarihi = DateTime.Now;
            SevkTeslimTarihi = DateTime.Now;
            sip_teslimturu = "";
            EximKodu = "";
            aciklama1 = aciklama2 = aciklama3 = aciklama4 = aciklama5 = "";
            aciklama6 = aciklama7 = aciklama8 = aciklama9 = aciklama10 = "";
            iadetalepfaturalastirmaevrakseri = "";
            MuhurAcilis = "";
            MuhurKapanis = "";
            PashaBankOrderStatus = "";
            EevrakSendDocumentMessage = "";
            EevrakValidationDescription = "";
            UygulananPromosyonlar = new List<string>();
            Parametreler = new EvrakParametreleri();
            _eirsaliye = new E_IRSALIYE_DETAYLARI();
            _sepet = new List<SepetListItem>();
            _satis_kontrollu_iade_stok_hareketleri = new List<STOK_HAREKETLERI>();
        }

        /// <summary>
        /// The : this() call runs all the defaults first, then the six given values overwrite
        /// theirs.
        /// </summary>
        public Evrak(enum_GenelEvrakTipleri evraktipi, bool yenikayit, bool sipariskarsilamami, enum_KapamaSekli kapamasekli, enum_cha_normal_Iade normaliade, enum_cha_ticaret_turu ticaretturu) : this()
        {
            this.evraktipi = evraktipi;
            this.yenikayit = yenikayit;
            this.sipariskarsilamami = sipariskarsilamami;
            this.kapamasekli = kapamasekli;
            this.normaliade = normaliade;
            this.ticaretturu = ticaretturu;
        }

        public void CallChangeEvent()
        {
            // With no subscriber, the null-conditional call does nothing.
            EvrakChanged?.Invoke(this, EventArgs.Empty);
        }

        //  ==============================  KIND  ==============================//
        /// <summary>
        /// Sales for the documents that go out to a customer, purchase for those that come in from
        /// a supplier, other for the warehouse and money documents.
        /// </summary>
        public enum_SatisAlis GetSatisAlis
        {
            get
            {
                switch (evraktipi)
                {
                    case enum_GenelEvrakTipleri.SatisFaturasi:
                    case enum_GenelEvrakTipleri.SatisIrsaliyesi:
                    case enum_GenelEvrakTipleri.AlinanSiparis:
                    case enum_GenelEvrakTipleri.ProformaSiparis:
                    case enum_GenelEvrakTipleri.KonsinyeIrsaliyesi:
                    case enum_GenelEvrakTipleri.SatisIadeTalepFisiAlisinIadesi:
                        return enum_SatisAlis.Satis;
                    case enum_GenelEvrakTipleri.AlisFaturasi:
                    case enum_GenelEvrakTipleri.AlisIrsaliyesi:
                    case enum_GenelEvrakTipleri.VerilenSiparis:
                    case enum_GenelEvrakTipleri.SatinAlmaTalep:
                    case enum_GenelEvrakTipleri.MuhurIleMalKabulu:
                    case enum_GenelEvrakTipleri.KonsinyedenIadeIrsaliyesi:
                    case enum_GenelEvrakTipleri.AlisIadeTalepFisiSatisinIadesi:
                        return enum_SatisAlis.Alis;
                    // Any document type not listed above lands here. StokHareketTipi then gives
                    // its stock lines DepolarArasi.
                    default:
                        return enum_SatisAlis.Diger;
                }
            }
        }

        /// <summary>
        /// Every document type entered here is priced wholesale.
        /// </summary>
        public enum_toptan_perakende GetToptanPerakende()
        {
            return enum_toptan_perakende.Toptan;
        }

        /// <summary>
        /// Mikro cha_grupno of the document's customer lines: 0 in the customer's main currency, 1
        /// in its first alternative currency, 2 in its second.
        /// </summary>
        public int Getchagrupno()
        {
            // Checks run in order and the first match wins. With the customer in currency 0 and
            // alternatives 1 and 2, a document in 1 gives 1. A currency the customer does not use
            // falls back to 0.
            if (dovizcinsi == cari.cari_doviz_cinsi)
                return 0;
            if (dovizcinsi == cari.cari_doviz_cinsi1)
                return 1;
            if (dovizcinsi == cari.cari_doviz_cinsi2)
                return 2;
            return 0;
        }

        public string GetEvrakTipiString()
        {
            // The enum member's name, for example "SatisFaturasi".
            return evraktipi.ToString();
        }

        public enum_evrak_cari_secilebilir_sonuc IsCariSecilebilir(Cari secilen)
        {
            // Only a null customer is refused; any other customer is accepted as it is.
            if (secilen == null)
                return enum_evrak_cari_secilebilir_sonuc.PARAMETRELER_GEREGI_SECILEMIYOR;
            return enum_evrak_cari_secilebilir_sonuc.Secilebilir;
        }

        /// <summary>
        /// Stocks may be added by hand unless the document is locked or a barcode reader is
        /// required for it.
        /// </summary>
        public bool IsElleStokEklenebilir()
        {
            return !evrakkilitli && !Parametreler.EvrakGirisiBarkodOkuyucuZorunlu;
        }

        /// <summary>
        /// A document can be changed until it is locked or sent.
        /// </summary>
        public bool IsEvrakDuzenlenebilir()
        {
            return !evrakkilitli && aktarimdurumu != enum_EvrakAktarimDurumu.Aktarildi;
        }

        public bool IsPromosyonUygulanmis()
        {
            return UygulananPromosyonlar.Count > 0;
        }

        /// <summary>
        /// Shelves are chosen on documents that move stock in or out of a warehouse.
        /// </summary>
        public bool IsRafSecimineUygun()
        {
            switch (evraktipi)
            {
                case enum_GenelEvrakTipleri.SatisFaturasi:
                case enum_GenelEvrakTipleri.SatisIrsaliyesi:
                case enum_GenelEvrakTipleri.AlisFaturasi:
                case enum_GenelEvrakTipleri.AlisIrsaliyesi:
                case enum_GenelEvrakTipleri.DepolarArasiSevk:
                case enum_GenelEvrakTipleri.StokVirmanFisi:
                case enum_GenelEvrakTipleri.SarfCikisiDepoFisi:
                case enum_GenelEvrakTipleri.SayimGirisiDepoFisi:
                    return true;
                default:
                    return false;
            }
        }

        //  ==============================  SETTERS  ==============================//
        public void SetAciklama1(string value) { aciklama1 = value; CallChangeEvent(); }
        /// <summary>
        /// Each of these Set methods stores its value and raises EvrakChanged, except
        /// SetMikroUserNo and SetOfflineRecNo, which only store. Assigning the public properties
        /// directly raises nothing.
        /// </summary>
        public void SetAciklama2(string value) { aciklama2 = value; CallChangeEvent(); }
        public void SetAciklama3(string value) { aciklama3 = value; CallChangeEvent(); }
        public void SetAciklama4(string value) { aciklama4 = value; CallChangeEvent(); }
        public void SetAciklama5(string value) { aciklama5 = value; CallChangeEvent(); }
        public void SetAciklama6(string value) { aciklama6 = value; CallChangeEvent(); }
        public void SetAciklama7(string value) { aciklama7 = value; CallChangeEvent(); }
        public void SetAciklama8(string value) { aciklama8 = value; CallChangeEvent(); }
        public void SetAciklama9(string value) { aciklama9 = value; CallChangeEvent(); }
        public void SetAciklama10(string value) { aciklama10 = value; CallChangeEvent(); }
        public void SetBasimTipi(int value) { etiket_basimi_basim_tipi = value; CallChangeEvent(); }
        public void SetEtiketAdeti(int value) { etiket_basimi_etiket_adeti = value; CallChangeEvent(); }
        public void SetEtiketTipi(int value) { etiket_basimi_etiket_tipi = value; CallChangeEvent(); }
        public void SetBelgeNo(string value) { BelgeNo = value; CallChangeEvent(); }
        public void SetBelgeTarihi(DateTime value) { BelgeTarihi = value; CallChangeEvent(); }
        public void SetEvrakKilitli(bool value) { evrakkilitli = value; CallChangeEvent(); }
        public void SetEvrakNoSeri(string value) { EvrakNoSeri = value; CallChangeEvent(); }
        public void SetEvraknoSira(int value) { EvrakNoSira = value; CallChangeEvent(); }
        public void SetEvrakTarihi(DateTime value) { EvrakTarihi = value; CallChangeEvent(); }
        public void SetEximKodu(string value) { EximKodu = value; CallChangeEvent(); }
        public void SetFirma(Firma value) { Firma = value; CallChangeEvent(); }
        public void SetSube(Sube value) { Sube = value; CallChangeEvent(); }
        public void SetFiyatListesi(FiyatListesi value) { FiyatListesi = value; CallChangeEvent(); }
        public void SetHedefDepo(Depo value) { HedefDepo = value; CallChangeEvent(); }
        public void SetNakliyeDepo(Depo value) { NakliyeDepo = value; CallChangeEvent(); }
        public void SetKapamaHesapKodu(string value) { kapamahesapkodu = value; CallChangeEvent(); }
        public void SetKapamaSekli(enum_KapamaSekli value) { kapamasekli = value; CallChangeEvent(); }
        public void SetKur(Kur value) { kur = value; CallChangeEvent(); }
        public void SetMikroUserNo(int value) { mikro_user_no = value; }
        public void SetOdemePlani(int value) { odemeplani = value; CallChangeEvent(); }
        public void SetOfflineRecNo(int value) { offlinerecno = value; }
        public void SetProje(Proje value) { proje = value; CallChangeEvent(); }
        public void SetSorumlulukMerkezi(SorumlulukMerkezi value) { sorumlulukmerkezi = value; CallChangeEvent(); }
        public void SetSevkAdresNo(int value) { sevkadresno = value; CallChangeEvent(); }
        public void SetSevkTeslimTarihi(DateTime value) { SevkTeslimTarihi = value; CallChangeEvent(); }
        public void SetSip_TeslimTuru(string value) { sip_teslimturu = value; CallChangeEvent(); }
        public void SetTemsilciKodu(string value) { TemsilciKodu = value; CallChangeEvent(); }
        public void SetDovizCinsi(int value) { dovizcinsi = value; CallChangeEvent(); }
        public void SetAlternatifDovizCinsi(int value) { alternatifdovizcinsi = value; CallChangeEvent(); }

        /// <summary>
        /// Both values are set before the single change event, so a listener never sees the new
        /// currency with the old rate. Lines already in the basket keep their own currency and
        /// rate.
        /// </summary>
        public void SetDovizCinsiveKur(int doviz, Kur value)
        {
            dovizcinsi = doviz;
            kur = value;
            CallChangeEvent();
        }

        public void SetKapamaSekliveHesapKodu(enum_KapamaSekli sekli, string hesapkodu)
        {
            kapamasekli = sekli;
            kapamahesapkodu = hesapkodu;
            CallChangeEvent();
        }

        /// <summary>
        /// The source warehouse. With satirlara_uygula the basket's lines move to it as well.
        /// </summary>
        public void SetKaynakDepo(Depo depo, bool satirlara_uygula)
        {
            // When satirlara_uygula is set, the loop changes only the source-warehouse field of
            // orders, stock lines, warehouse orders, return requests and purchase requests. Count
            // lines, label lines and a stock line's sth_giris_depo_no keep their values.
            KaynakDepo = depo;
            if (satirlara_uygula)
            {
                foreach (SepetListItem item in _sepet)
                {
                    // depo.dep_no is read for every line, so depo must not be null while the
                    // basket has lines and satirlara_uygula is set.
                    if (item.Siparis != null) item.Siparis.sip_depono = depo.dep_no;
                    if (item.StokHareketi != null) item.StokHareketi.sth_cikis_depo_no = depo.dep_no;
                    if (item.DepolarArasiSiparis != null) item.DepolarArasiSiparis.ssip_cikdepo = depo.dep_no;
                    if (item.IadeTalepHareketleri != null) item.IadeTalepHareketleri.itlp_depo_no = depo.dep_no;
                    if (item.SatinalmaTalepHareketleri != null) item.SatinalmaTalepHareketleri.stl_depo_no = depo.dep_no;
                }
            }
            CallChangeEvent();
        }

        public void SetCari(Cari value)
        {
            // Replaces only the customer; the address, payment plan, price list, currency and the
            // lines already added keep what they had.
            cari = value;
            CallChangeEvent();
        }

        /// <summary>
        /// Sets the customer together with what comes from it: the delivery address, payment plan,
        /// representative, price list, currency and rate.
        /// </summary>
        public void SetCari(Cari value, int adresno, int odemeplanno, string temsilcikodu, FiyatListesi fiyatlistesi, int doviz, Kur dovizkuru)
        {
            cari = value;
            sevkadresno = adresno;
            odemeplani = odemeplanno;
            TemsilciKodu = temsilcikodu;
            FiyatListesi = fiyatlistesi;
            dovizcinsi = doviz;
            kur = dovizkuru;
            CallChangeEvent();
        }

        public E_IRSALIYE_DETAYLARI GetEIrsaliyeDetaylari()
        {
            return _eirsaliye;
        }

        /// <summary>
        /// The series-number that GIB gave the e-document (eir_gib_seri-eir_gib_sira), or "" while it has none.
        /// </summary>
        public string GetEevrakGibSeriSira()
        {
            if (string.IsNullOrEmpty(_eirsaliye.eir_gib_seri))
                return "";
            // For example, series "ABC" and number 12 give "ABC-12".
            return _eirsaliye.eir_gib_seri + "-" + _eirsaliye.eir_gib_sira.ToString();
        }

        /// <summary>
        /// Each of these setters writes one field of the held e-dispatch details and raises
        /// EvrakChanged.
        /// </summary>
        public void SetEIrsaliyeTipi(enum_sth_eirs_tipi value) { _eirsaliye.sth_eirs_tipi = value; CallChangeEvent(); }
        public void SetEIrsaliyeSenaryo(enum_sth_eirs_senaryo value) { _eirsaliye.sth_eirs_senaryo = value; CallChangeEvent(); }
        public void SetEIrsaliyeMatbuMu(bool value) { _eirsaliye.sth_matbu_fl = value; CallChangeEvent(); }
        public void SetEIrsaliyeMatbuBelgeNo(string value) { _eirsaliye.eir_matbu_belgeno = value; CallChangeEvent(); }
        public void SetEIrsaliyeMatbuBelgeTarihi(DateTime value) { _eirsaliye.eir_matbu_tarih = value; CallChangeEvent(); }
        public void SetEIrsaliyeTeslimTarihi(DateTime value) { _eirsaliye.sth_teslim_tarihi = value; CallChangeEvent(); }
        public void SetEIrsaliyeTasiyiciFirmaKodu(string value) { _eirsaliye.eir_tasiyici_firma_kodu = value; CallChangeEvent(); }
        public void SetEIrsaliyeZincirToptanci(string value) { _eirsaliye.eir_toptanci_firma_kodu = value; CallChangeEvent(); }
        public void SetEIrsaliyeZincirBayi(string value) { _eirsaliye.eir_bayi_firma_kodu = value; CallChangeEvent(); }
        public void SetEIrsaliyeAracPlakasi(string value) { _eirsaliye.eir_tasiyici_arac_plaka = value; CallChangeEvent(); }
        public void SetEIrsaliyeDorsePlakasi1(string value) { _eirsaliye.eir_tasiyici_dorse_plaka1 = value; CallChangeEvent(); }
        public void SetEIrsaliyeDorsePlakasi2(string value) { _eirsaliye.eir_tasiyici_dorse_plaka2 = value; CallChangeEvent(); }
        public void SetEIrsaliyeSofor1Adi(string value) { _eirsaliye.eir_sofor_adi = value; CallChangeEvent(); }
        public void SetEIrsaliyeSofor1Soyadi(string value) { _eirsaliye.eir_sofor_soyadi = value; CallChangeEvent(); }
        public void SetEIrsaliyeSofor1TCKN(string value) { _eirsaliye.eir_sofor_tckn = value; CallChangeEvent(); }
        public void SetEIrsaliyeSofor2Adi(string value) { _eirsaliye.eir_sofor2_adi = value; CallChangeEvent(); }
        public void SetEIrsaliyeSofor2Soyadi(string value) { _eirsaliye.eir_sofor2_soyadi = value; CallChangeEvent(); }
        public void SetEIrsaliyeSofor2TCKN(string value) { _eirsaliye.eir_sofor2_tckn = value; CallChangeEvent(); }
        public void SetEIrsaliyeKargoNumarasi(string value) { _eirsaliye.eir_kargo_no = value; CallChangeEvent(); }
        public void SetEIrsaliyeAsamaBilgisi(string value) { _eirsaliye.eir_asama_no = value; CallChangeEvent(); }
        public void SetEIrsaliyeTasimaYontemi(string value) { _eirsaliye.eir_tasima_yontemi = value; CallChangeEvent(); }
        public void SetEIrsaliyeAracTipi(string value) { _eirsaliye.eir_arac_tipi = value; CallChangeEvent(); }
        public void SetEIrsaliyeGuzergahKodu(string value) { _eirsaliye.eir_guzergah_kodu = value; CallChangeEvent(); }
        public void SetEIrsaliyeDetayBilgi(string value) { _eirsaliye.eir_detay_bilgi = value; CallChangeEvent(); }
        public void SetEIrsaliyeBaslamaZamani(DateTime value) { _eirsaliye.eir_baslama_zamani = value; CallChangeEvent(); }
        public void SetEIrsaliyeBitisZamani(DateTime value) { _eirsaliye.eir_bitis_zamani = value; CallChangeEvent(); }

        //  ==============================  BASKET  ==============================//
        public List<SepetListItem> GetSepetListItems()
        {
            // Positions are refreshed on every call, so ListePozisyonu matches the index that
            // DeleteSatir, GetStokKodu and GetStokEklemeBilgileri take, even after removals.
            for (int i = 0; i < _sepet.Count; i++)
                _sepet[i].ListePozisyonu = i;
            return _sepet;
        }

        public int GetKalemSayisi()
        {
            // Counts every line of every type, payments and expenses included.
            return _sepet.Count;
        }

        List<T> Satirlar<T>(enum_SepetListItemType tip, Func<SepetListItem, T> secici)
        {
            // Returns a new list on each call, in basket order; adding to it or removing from it
            // leaves the basket as it was. A line whose Type differs is skipped even if that
            // record property is set.
            return _sepet.Where(s => s.Type == tip).Select(secici).ToList();
        }

        public List<SIPARISLER> GetSiparisler() { return Satirlar(enum_SepetListItemType.Siparis, s => s.Siparis); }
        public List<STOK_HAREKETLERI> GetStokHareketleri() { return Satirlar(enum_SepetListItemType.StokHareketi, s => s.StokHareketi); }
        public List<DEPOLAR_ARASI_SIPARISLER> GetDepolarArasiSiparisHareketleri() { return Satirlar(enum_SepetListItemType.DepolarArasiSiparisler, s => s.DepolarArasiSiparis); }
        public List<IADE_TALEPLERI> GetIadeTalepleriHareketleri() { return Satirlar(enum_SepetListItemType.iadeTalebi, s => s.IadeTalepHareketleri); }
        public List<SATINALMA_TALEPLERI> GetSatinalmaTalepleriHareketleri() { return Satirlar(enum_SepetListItemType.SatinalmaTalebi, s => s.SatinalmaTalepHareketleri); }
        public List<SAYIM_SONUCLARI> GetSayimSonuclariHareketleri() { return Satirlar(enum_SepetListItemType.SayimSonuclari, s => s.SayimSonuclariHareketi); }
        public List<ETIKET_BASIM_HAREKETLERI> GetEtiketBasHareketleri() { return Satirlar(enum_SepetListItemType.EtiketBas, s => s.EtiketBasHareketi); }
        public List<MUHUR_PALETLERI> GetMuhurPaletHareketleri() { return Satirlar(enum_SepetListItemType.Palet, s => s.MuhurPaletHareketi); }
        public List<CARI_HESAP_HAREKETLERI> GetGenelCariHesapHareketleri() { return Satirlar(enum_SepetListItemType.CariHesapHareketi, s => s.CariHesapHareketi); }

        /// <summary>
        /// The payment lines: customer account lines that are not expenses.
        /// </summary>
        public List<CARI_HESAP_HAREKETLERI> GetTahsilatHareketleri()
        {
            return GetGenelCariHesapHareketleri().Where(c => c.cha_cinsi != enum_cha_cinsi.HizmetFaturasi).ToList();
        }

        /// <summary>
        /// The expense (service) lines.
        /// </summary>
        public List<CARI_HESAP_HAREKETLERI> GetHizmetHareketleri()
        {
            return GetGenelCariHesapHareketleri().Where(c => c.cha_cinsi == enum_cha_cinsi.HizmetFaturasi).ToList();
        }

        /// <summary>
        /// The order lines being fulfilled, their delivered quantity counting the stock lines of
        /// this document that fill them (see SiparisKarsila).
        /// </summary>
        public List<SIPARISLER> GetSiparisKarsilamaItems()
        {
            return GetSiparisler();
        }

        /// <summary>
        /// In a document that fulfils orders, a stock line fills the first order line of its stock
        /// that is still open (else the first of its stock): the line keeps the order's guid and
        /// the order's delivered quantity grows by miktar (shrinks for a negative one). Returns the
        /// order line, null when none is of its stock.
        /// </summary>
        SIPARISLER SiparisKarsila(STOK_HAREKETLERI h, string sto_kod, double miktar)
        {
            SIPARISLER s = h.sth_sip_uid != Guid.Empty
                ? GetSiparisler().FirstOrDefault(x => x.sip_Guid == h.sth_sip_uid)
                : GetSiparisler().Where(x => x.sip_stok_kod == sto_kod).OrderBy(x => x.sip_miktar > x.sip_teslim_miktar ? 0 : 1).FirstOrDefault();
            if (s == null)
                return null;
            // The stock line keeps the order line's guid, so later calls for it (a merge or a
            // deletion) find the same order line by guid.
            h.sth_sip_uid = s.sip_Guid;
            // There is no cap: delivering 12 against an order of 10 leaves sip_teslim_miktar at
            // 12. The negative quantity DeleteSatir passes takes the amount back.
            s.sip_teslim_miktar += miktar;
            return s;
        }

        public List<STOK_HAREKETLERI> GetSatisKontrolluIadeStokHareketleri()
        {
            return _satis_kontrollu_iade_stok_hareketleri;
        }

        /// <summary>
        /// The sales lines a sales-checked return may take back, as basket items.
        /// </summary>
        public List<SepetListItem> GetSatisKontrolluIadeAlisListItems()
        {
            // ListePozisyonu here is the index in this separate list, not a basket position.
            return _satis_kontrollu_iade_stok_hareketleri.Select((h, i) => new SepetListItem { Type = enum_SepetListItemType.StokHareketi, StokHareketi = h, ListePozisyonu = i }).ToList();
        }

        public void SetSatisKontrolluIadeAlisStokHareketleri(List<STOK_HAREKETLERI> hareketler)
        {
            // A null argument becomes an empty list, so later reads never meet null.
            _satis_kontrollu_iade_stok_hareketleri = hareketler ?? new List<STOK_HAREKETLERI>();
            CallChangeEvent();
        }

        /// <summary>
        /// Replaces the stock lines with these (an invoice read back from the service).
        /// </summary>
        public void SetStokHareketleri(List<STOK_HAREKETLERI> hareketler)
        {
            // Only stock lines are dropped. Other line types stay where they are, and the new
            // stock lines go to the end, after them.
            _sepet.RemoveAll(s => s.Type == enum_SepetListItemType.StokHareketi);
            // A null list counts as no lines. The lines are added as given, with no order link and
            // no amount calculation.
            foreach (STOK_HAREKETLERI h in hareketler ?? new List<STOK_HAREKETLERI>())
                _sepet.Add(new SepetListItem { Type = enum_SepetListItemType.StokHareketi, StokHareketi = h });
            CallChangeEvent();
        }

        public void SetStokHareketleri(List<STOK_HAREKETLERI> hareketler, enum_StokHareketleriOrdeBy siralama)
        {
            SetStokHareketleri(hareketler);
        }

        public void AddStokHareketi(STOK_HAREKETLERI hareket)
        {
            // The line number is 0-based: with two stock lines already present, the new one gets
            // 2. The record is added as it is, with no order link and no amount calculation.
            hareket.sth_satirno = GetStokHareketleri().Count;
            _sepet.Add(new SepetListItem { Type = enum_SepetListItemType.StokHareketi, StokHareketi = hareket });
            CallChangeEvent();
        }

        public void AddSiparisHareketi(SIPARISLER siparis, bool degisiklikBildir)
        {
            // The fulfilment flag is set before the lines are added. Passing degisiklikBildir
            // false lets a caller add several batches and raise one change itself.
            SiparisKarsilamaYap();
            // Order lines added here carry no IlgiliStok, so the merge in AddUrun and the quantity
            // sums such as GetSepetStokMiktari pass them by.
            _sepet.Add(new SepetListItem { Type = enum_SepetListItemType.Siparis, Siparis = siparis });
            if (degisiklikBildir)
                CallChangeEvent();
        }

        public void AddSiparisHareketi(List<SIPARISLER> siparisler, bool degisiklikBildir)
        {
            SiparisKarsilamaYap();
            foreach (SIPARISLER s in siparisler)
                _sepet.Add(new SepetListItem { Type = enum_SepetListItemType.Siparis, Siparis = s });
            if (degisiklikBildir)
                CallChangeEvent();
        }

        /// <summary>
        /// Order lines brought into a document that is not itself an order make it an order
        /// fulfilment (the document page then shows its fulfilment tab).
        /// </summary>
        void SiparisKarsilamaYap()
        {
            // Only the three order types stay as they are. For any other type the flag is set, and
            // nothing here clears it again.
            if (evraktipi != enum_GenelEvrakTipleri.AlinanSiparis && evraktipi != enum_GenelEvrakTipleri.VerilenSiparis && evraktipi != enum_GenelEvrakTipleri.ProformaSiparis)
                sipariskarsilamami = true;
        }

        public void AddDepolarArasiSiparisHareketi(List<DEPOLAR_ARASI_SIPARISLER> siparisler, bool degisiklikBildir)
        {
            // Unlike AddSiparisHareketi, this does not mark the document as an order fulfilment.
            foreach (DEPOLAR_ARASI_SIPARISLER s in siparisler)
                _sepet.Add(new SepetListItem { Type = enum_SepetListItemType.DepolarArasiSiparisler, DepolarArasiSiparis = s });
            if (degisiklikBildir)
                CallChangeEvent();
        }

        /// <summary>
        /// A collection or payment: one customer account line in the document's currency, due on
        /// the payment's date, booked to its cash box or bank.
        /// </summary>
        public void AddTahsilat(Tahsilat tahsilat)
        {
            CARI_HESAP_HAREKETLERI cha = new CARI_HESAP_HAREKETLERI();
            cha.cha_Guid = Guid.NewGuid();
            // Cheque, bill and card keep their kind; every other payment kind is booked as cash
            // (see TahsilatCinsi).
            cha.cha_cinsi = TahsilatCinsi(tahsilat.cinsi);
            cha.cha_d_cins = dovizcinsi;
            // The document's rate at this moment is copied; a later SetKur does not reach this
            // line.
            cha.cha_d_kur = kur.dov_fiyat;
            cha.cha_kasa_hizkod = tahsilat.kasa_banka_kodu;
            cha.cha_aciklama = tahsilat.aciklama;
            cha.cha_meblag = tahsilat.tutar;
            // A payment carries no tax, so both the amount before tax and the total are the paid
            // amount.
            cha.cha_aratoplam = tahsilat.tutar;
            cha.cha_miktari = 1;
            // The due date is stored as an eight-digit year-month-day number, which
            // GetTahsilatlarOrtalamaGun parses back with the same pattern.
            cha.cha_vade = int.Parse(tahsilat.vadesi.ToString("yyyyMMdd"));
            cha.sck_no = tahsilat.sck_no;
            cha.sck_bankano = tahsilat.sck_bankano;
            cha.sck_banka_adres1 = tahsilat.sck_banka_adres1;
            cha.sck_sube_adres2 = tahsilat.sck_sube_adres2;
            cha.sck_vdaire_no = tahsilat.sck_vdaire_no;
            cha.Sck_TCMB_Banka_kodu = tahsilat.Sck_TCMB_Banka_kodu;
            cha.Sck_TCMB_Sube_kodu = tahsilat.Sck_TCMB_Sube_kodu;
            cha.Sck_TCMB_il_kodu = tahsilat.Sck_TCMB_il_kodu;
            _sepet.Add(new SepetListItem { Type = enum_SepetListItemType.CariHesapHareketi, CariHesapHareketi = cha });
            CallChangeEvent();
        }

        static enum_cha_cinsi TahsilatCinsi(enum_tahsilat_cinsi cinsi)
        {
            switch (cinsi)
            {
                case enum_tahsilat_cinsi.cek: return enum_cha_cinsi.Cek;
                case enum_tahsilat_cinsi.senet: return enum_cha_cinsi.Senet;
                case enum_tahsilat_cinsi.krediKarti: return enum_cha_cinsi.KrediKarti;
                default: return enum_cha_cinsi.nakit;
            }
        }

        /// <summary>
        /// An expense line. A tax-inclusive amount is split into its net part and tax by the tax
        /// pointer's rate; otherwise the tax is added on top.
        /// </summary>
        public void AddMasraf(Masraf masraf)
        {
            // A tax pointer outside the tax table gives a rate of 0, so the whole amount becomes
            // the net amount.
            double oran = VergiYuzdesi(masraf.vergi_pntr);
            // Example at 20%: 120 tax-inclusive gives a net of 100, tax 20 and a total of 120. The
            // same 120 without tax included gives a net of 120, tax 24 and a total of 144.
            double net = masraf.kdvdahil ? masraf.tutar / (1 + oran / 100.0) : masraf.tutar;
            CARI_HESAP_HAREKETLERI cha = new CARI_HESAP_HAREKETLERI();
            cha.cha_Guid = Guid.NewGuid();
            cha.cha_cinsi = enum_cha_cinsi.HizmetFaturasi;
            cha.cha_d_cins = dovizcinsi;
            cha.cha_d_kur = kur.dov_fiyat;
            cha.cha_kasa_hizkod = masraf.his_kod;
            cha.cha_aciklama = masraf.aciklama;
            cha.cha_miktari = 1;
            cha.cha_vergipntr = masraf.vergi_pntr;
            cha.cha_aratoplam = net;
            cha.KdvTutariToplam = net * oran / 100.0;
            cha.cha_meblag = net + cha.KdvTutariToplam;
            // The due date is the document date, in the same eight-digit form as payments.
            cha.cha_vade = int.Parse(EvrakTarihi.ToString("yyyyMMdd"));
            _sepet.Add(new SepetListItem { Type = enum_SepetListItemType.CariHesapHareketi, CariHesapHareketi = cha });
            CallChangeEvent();
        }

        /// <summary>
        /// Adds each stock with its adding details (quantity, unit, price and discounts); stops at
        /// the first that cannot be added and answers why.
        /// </summary>
        public enum_evrak_siparis_ekleme_sonuc AddUrun(List<Stok> stoklar, bool barkod_okuma_mi, Depo depo)
        {
            // An empty list returns Basarili. Stocks added before the one that failed stay in the
            // basket.
            enum_evrak_siparis_ekleme_sonuc sonuc = enum_evrak_siparis_ekleme_sonuc.Basarili;
            foreach (Stok stok in stoklar)
            {
                sonuc = AddUrun(stok, depo);
                if (sonuc != enum_evrak_siparis_ekleme_sonuc.Basarili)
                    break;
            }
            return sonuc;
        }

        /// <summary>
        /// Adds one stock as the line its document type keeps. A document with a line limit
        /// (Parametreler.MaksimumSatirSayisi above 0) refuses more lines; a stock marked to be
        /// merged (SatirBirlestir) adds its quantity to an existing line of the same stock,
        /// warehouse and batch instead.
        /// </summary>
        public enum_evrak_siparis_ekleme_sonuc AddUrun(Stok stok, Depo depo)
        {
            var eb = stok.ekleme_bilgileri;
            if (eb.SatirBirlestir)
            {
                // The match compares stock code, batch code, lot number and gross unit price only.
                // Lines without IlgiliStok, such as added orders, payments and expenses, never
                // match.
                SepetListItem ayni = _sepet.FirstOrDefault(s => s.IlgiliStok != null && s.Kodu == stok.sto_kod
                    && s.IlgiliStok.ekleme_bilgileri.parti_kodu == eb.parti_kodu && s.IlgiliStok.ekleme_bilgileri.lot_no == eb.lot_no
                    && s.IlgiliStok.ekleme_bilgileri.BirimFiyat.FiyatBrut == eb.BirimFiyat.FiyatBrut);
                if (ayni != null)
                {
                    // The added quantity goes onto the existing line's adding details, and
                    // SatirTutarlari then rewrites the record from the new total. For example, 3
                    // added to a line of 5 gives 8, and the amounts follow.
                    ayni.IlgiliStok.ekleme_bilgileri.Miktar += eb.Miktar;
                    if (ayni.StokHareketi != null)
                        SiparisKarsila(ayni.StokHareketi, stok.sto_kod, eb.Miktar);
                    SatirTutarlari(ayni);
                    CallChangeEvent();
                    return enum_evrak_siparis_ekleme_sonuc.Basarili;
                }
            }

            // The limit is checked after merging, so a merge still succeeds at the limit. With a
            // limit of 3 and 3 lines, a new line is refused, but extra quantity on an existing
            // line is accepted. The count includes every line type.
            if (Parametreler.MaksimumSatirSayisi > 0 && _sepet.Count >= Parametreler.MaksimumSatirSayisi)
                return enum_evrak_siparis_ekleme_sonuc.maksimum_satir_sayisina_ulasildi;

            SepetListItem item = new SepetListItem { IlgiliStok = stok, IlgiliStokBulundu = true };
            // A null depo means the document's source warehouse.
            int depono = depo == null ? KaynakDepo.dep_no : depo.dep_no;
            switch (evraktipi)
            {
                case enum_GenelEvrakTipleri.AlinanSiparis:
                case enum_GenelEvrakTipleri.VerilenSiparis:
                case enum_GenelEvrakTipleri.ProformaSiparis:
                    item.Type = enum_SepetListItemType.Siparis;
                    // sip_satirno is the number of order lines already present, so it is 0-based.
                    // Quantity, unit, price, discounts and tax are filled afterwards by
                    // SatirTutarlari.
                    item.Siparis = new SIPARISLER
                    {
                        sip_Guid = Guid.NewGuid(),
                        sip_tarih = EvrakTarihi,
                        sip_teslim_tarih = SevkTeslimTarihi,
                        sip_tip = evraktipi == enum_GenelEvrakTipleri.VerilenSiparis ? (int)enum_sip_tip.Alis : (int)enum_sip_tip.Satis,
                        sip_evrakno_seri = EvrakNoSeri,
                        sip_evrakno_sira = EvrakNoSira,
                        sip_satirno = GetSiparisler().Count,
                        sip_musteri_kod = cari.cari_kod,
                        sip_stok_kod = stok.sto_kod,
                        sip_depono = depono,
                        sip_doviz_cinsi = dovizcinsi,
                        sip_doviz_kuru = kur.dov_fiyat,
                        sip_opno = odemeplani,
                        sip_projekodu = eb.proje_kodu,
                        sip_stok_sormerk = eb.sorumluluk_merkezi_kodu,
                        sip_parti_kodu = eb.parti_kodu,
                        sip_lot_no = eb.lot_no,
                        sip_aciklama = eb.Aciklama1,
                        sip_teslimturu = sip_teslimturu,
                        sto_isim = stok.sto_isim,
                    };
                    item.Siparis.renk_beden_hareketleri = eb.renk_beden_hareketleri;
                    break;
                case enum_GenelEvrakTipleri.DepolarArasiSiparis:
                    item.Type = enum_SepetListItemType.DepolarArasiSiparisler;
                    // The line goes from the chosen warehouse (depono) to the document's
                    // HedefDepo.
                    item.DepolarArasiSiparis = new DEPOLAR_ARASI_SIPARISLER
                    {
                        ssip_Guid = Guid.NewGuid(),
                        ssip_tarih = EvrakTarihi,
                        ssip_teslim_tarih = SevkTeslimTarihi,
                        ssip_evrakno_seri = EvrakNoSeri,
                        ssip_evrakno_sira = EvrakNoSira,
                        ssip_satirno = GetDepolarArasiSiparisHareketleri().Count,
                        ssip_stok_kod = stok.sto_kod,
                        ssip_cikdepo = depono,
                        ssip_girdepo = HedefDepo.dep_no,
                        ssip_aciklama = eb.Aciklama1,
                        sto_isim = stok.sto_isim,
                    };
                    item.DepolarArasiSiparis.renk_beden_hareketleri = eb.renk_beden_hareketleri;
                    break;
                case enum_GenelEvrakTipleri.SatinAlmaTalep:
                    item.Type = enum_SepetListItemType.SatinalmaTalebi;
                    item.SatinalmaTalepHareketleri = new SATINALMA_TALEPLERI
                    {
                        stl_Guid = Guid.NewGuid(),
                        stl_tarihi = EvrakTarihi,
                        stl_teslim_tarihi = SevkTeslimTarihi,
                        stl_evrak_seri = EvrakNoSeri,
                        stl_evrak_sira = EvrakNoSira,
                        stl_satir_no = GetSatinalmaTalepleriHareketleri().Count,
                        stl_Stok_kodu = stok.sto_kod,
                        stl_Satici_Kodu = cari.cari_kod,
                        stl_miktari = eb.Miktar,
                        stl_depo_no = depono,
                        stl_aciklama = eb.Aciklama1,
                        stl_projekodu = eb.proje_kodu,
                        stl_Sor_Merk = eb.sorumluluk_merkezi_kodu,
                        stl_parti_kodu = eb.parti_kodu,
                        stl_lot_no = eb.lot_no,
                        sto_isim = stok.sto_isim,
                    };
                    item.SatinalmaTalepHareketleri.renk_beden_hareketleri = eb.renk_beden_hareketleri;
                    break;
                case enum_GenelEvrakTipleri.AlisIadeTalepFisiSatisinIadesi:
                case enum_GenelEvrakTipleri.SatisIadeTalepFisiAlisinIadesi:
                    item.Type = enum_SepetListItemType.iadeTalebi;
                    // itlp_tip is 1 for AlisIadeTalepFisiSatisinIadesi and 0 for the other
                    // return-request type.
                    item.IadeTalepHareketleri = new IADE_TALEPLERI
                    {
                        itlp_Guid = Guid.NewGuid(),
                        itlp_tarihi = EvrakTarihi,
                        itlp_teslim_tarihi = SevkTeslimTarihi,
                        itlp_tip = evraktipi == enum_GenelEvrakTipleri.AlisIadeTalepFisiSatisinIadesi ? 1 : 0,
                        itlp_evrak_seri = EvrakNoSeri,
                        itlp_evrak_sira = EvrakNoSira,
                        itlp_satir_no = GetIadeTalepleriHareketleri().Count,
                        itlp_cari_kodu = cari.cari_kod,
                        itlp_satici_Kodu = TemsilciKodu,
                        itlp_stok_kodu = stok.sto_kod,
                        itlp_depo_no = depono,
                        itlp_doviz_cinsi = dovizcinsi,
                        itlp_doviz_kuru = kur.dov_fiyat,
                        itlp_opno = odemeplani,
                        itlp_projekodu = eb.proje_kodu,
                        itlp_sor_merk_kodu = eb.sorumluluk_merkezi_kodu,
                        itlp_aciklama = eb.Aciklama1,
                        itlp_parti_kodu = eb.parti_kodu,
                        itlp_lot_no = eb.lot_no,
                        sto_isim = stok.sto_isim,
                    };
                    item.IadeTalepHareketleri.renk_beden_hareketleri = eb.renk_beden_hareketleri;
                    break;
                case enum_GenelEvrakTipleri.SayimSonuclariGirisFisi:
                    item.Type = enum_SepetListItemType.SayimSonuclari;
                    // Count lines carry only EvrakNoSira as sym_evrakno; the series is not stored
                    // on them. Their quantity comes from SatirTutarlari.
                    item.SayimSonuclariHareketi = new SAYIM_SONUCLARI
                    {
                        sym_Guid = Guid.NewGuid(),
                        sym_tarihi = EvrakTarihi,
                        sym_depono = depono,
                        sym_evrakno = EvrakNoSira,
                        sym_satirno = GetSayimSonuclariHareketleri().Count,
                        sym_Stokkodu = stok.sto_kod,
                        sym_birim_pntr = eb.sth_birim_pntr,
                        sym_parti_kodu = eb.parti_kodu,
                        sym_lot_no = eb.lot_no,
                    };
                    break;
                case enum_GenelEvrakTipleri.StokEtiketBasimi:
                    item.Type = enum_SepetListItemType.EtiketBas;
                    // The barcode comes from etiket_basimi_barkod, and the number of labels is
                    // later set from Miktar by SatirTutarlari.
                    item.EtiketBasHareketi = new ETIKET_BASIM_HAREKETLERI
                    {
                        Etkb_Guid = Guid.NewGuid(),
                        Etkb_StokKodu = stok.sto_kod,
                        Etkb_Barkodu = eb.etiket_basimi_barkod,
                        Etkb_aciklama = eb.Aciklama1,
                    };
                    break;
                default:
                    // Every document type not listed above gets a stock movement line. A
                    // normaliade of Normal gives a Normal line, and any other value an Iade line.
                    item.Type = enum_SepetListItemType.StokHareketi;
                    // With no target warehouse (dep_no 0), the entry warehouse is the same as the
                    // exit warehouse.
                    item.StokHareketi = new STOK_HAREKETLERI
                    {
                        sth_Guid = Guid.NewGuid(),
                        sth_tarih = EvrakTarihi,
                        sth_tip = StokHareketTipi(),
                        sth_normal_iade = normaliade == enum_cha_normal_Iade.Normal ? enum_sth_normal_iade.Normal : enum_sth_normal_iade.Iade,
                        sth_evrakno_seri = EvrakNoSeri,
                        sth_evrakno_sira = EvrakNoSira,
                        sth_satirno = GetStokHareketleri().Count,
                        sth_belge_no = BelgeNo,
                        sth_stok_kod = stok.sto_kod,
                        sth_cari_kodu = cari.cari_kod,
                        sth_cikis_depo_no = depono,
                        sth_giris_depo_no = HedefDepo.dep_no == 0 ? depono : HedefDepo.dep_no,
                        sth_har_doviz_cinsi = dovizcinsi,
                        sth_har_doviz_kuru = kur.dov_fiyat,
                        sth_parti_kodu = eb.parti_kodu,
                        sth_lot_no = eb.lot_no,
                        sth_proje_kodu = eb.proje_kodu,
                        sth_stok_srm_merkezi = eb.sorumluluk_merkezi_kodu,
                        sth_isemri_gider_kodu = eb.sth_isemri_gider_kodu,
                        sth_aciklama = eb.Aciklama1,
                    };
                    item.StokHareketi.renk_beden_hareketleri = eb.renk_beden_hareketleri;
                    item.StokHareketi.sto_birim1_katsayi = stok.sto_birim1_katsayi;
                    item.StokHareketi.sto_birim2_katsayi = stok.sto_birim2_katsayi;
                    item.StokHareketi.sto_birim3_katsayi = stok.sto_birim3_katsayi;
                    item.StokHareketi.sto_birim4_katsayi = stok.sto_birim4_katsayi;
                    // A shelf transfer's line leaves (GirisCikis 1) or enters (0) its own shelf.
                    item.StokHareketi.Raf = eb.Raf;
                    if (RafTransferiMi)
                        item.StokHareketi.sth_tip = (enum_sth_tip)eb.GirisCikis;
                    // A line that fills an order takes the order's gross unit price (the fulfilment
                    // hands its lines over with a price of 1).
                    SIPARISLER karsilanan = SiparisKarsila(item.StokHareketi, stok.sto_kod, eb.Miktar);
                    // This price must be in place before SatirTutarlari runs after the switch, or
                    // the amounts would use the stock's own price.
                    if (karsilanan != null)
                        eb.BirimFiyat.FiyatBrut = karsilanan.sip_b_fiyat;
                    break;
            }
            // Every line type reaches this point, and SatirTutarlari then fills its record's
            // quantity and amounts from the adding details.
            _sepet.Add(item);
            SatirTutarlari(item);
            CallChangeEvent();
            return enum_evrak_siparis_ekleme_sonuc.Basarili;
        }

        enum_sth_tip StokHareketTipi()
        {
            // Sales documents give Cikis, purchase documents Giris, and every other type
            // DepolarArasi.
            switch (GetSatisAlis)
            {
                case enum_SatisAlis.Satis: return enum_sth_tip.Cikis;
                case enum_SatisAlis.Alis: return enum_sth_tip.Giris;
                default: return enum_sth_tip.DepolarArasi;
            }
        }

        /// <summary>
        /// Writes a stock line's quantity, gross amount, discounts, expenses and tax from the
        /// stock's adding details. Each discount or expense is a percentage of the gross amount
        /// (BrutToplamdanYuzde), a percentage of what the earlier ones left (AraToplamdanYuzde),
        /// an amount per unit (BirimTutar) or an amount for the whole line (ToplamTutar). Tax is
        /// the tax pointer's rate on the amount after discounts and expenses.
        /// </summary>
        void SatirTutarlari(SepetListItem item)
        {
            // Worked example: price 10 and quantity 5 give a gross of 50. Discount 1 at 10% of
            // gross gives 5, leaving 45. Discount 2 at 10% of what is left gives 4.5, leaving
            // 40.5. Expense 1 at 1 per unit gives 5, bringing it to 45.5. Tax at 20% is 9.1.
            // Unused discounts and expenses have value 0 and give 0 whatever their way.
            var eb = item.IlgiliStok.ekleme_bilgileri;
            var bf = eb.BirimFiyat;
            double miktar = eb.Miktar;
            double brut = bf.FiyatBrut * miktar;
            double[] iskonto = new double[6];
            int[] iskSekli = { bf.Iskonto_1_UygulamaSekli, bf.Iskonto_2_UygulamaSekli, bf.Iskonto_3_UygulamaSekli, bf.Iskonto_4_UygulamaSekli, bf.Iskonto_5_UygulamaSekli, bf.Iskonto_6_UygulamaSekli };
            double[] iskDeger = { bf.Iskonto_1_YuzdeVeyaMiktar, bf.Iskonto_2_YuzdeVeyaMiktar, bf.Iskonto_3_YuzdeVeyaMiktar, bf.Iskonto_4_YuzdeVeyaMiktar, bf.Iskonto_5_YuzdeVeyaMiktar, bf.Iskonto_6_YuzdeVeyaMiktar };
            // kalan carries what is left after each discount in turn, which AraToplamdanYuzde
            // takes its percentage of.
            double kalan = brut;
            for (int i = 0; i < 6; i++)
            {
                iskonto[i] = Uygula((enum_IskontoMasrafUygulamaSekli)iskSekli[i], iskDeger[i], brut, kalan, miktar);
                kalan -= iskonto[i];
            }
            double[] masraf = new double[4];
            int[] msrSekli = { bf.Masraf_1_UygulamaSekli, bf.Masraf_2_UygulamaSekli, bf.Masraf_3_UygulamaSekli, bf.Masraf_4_UygulamaSekli };
            double[] msrDeger = { bf.Masraf_1_YuzdeVeyaMiktar, bf.Masraf_2_YuzdeVeyaMiktar, bf.Masraf_3_YuzdeVeyaMiktar, bf.Masraf_4_YuzdeVeyaMiktar };
            // For expenses, the "gross" base is the amount after all six discounts, and masrafli
            // grows as each expense is added.
            double net = kalan;
            double masrafli = net;
            for (int i = 0; i < 4; i++)
            {
                masraf[i] = Uygula((enum_IskontoMasrafUygulamaSekli)msrSekli[i], msrDeger[i], net, masrafli, miktar);
                masrafli += masraf[i];
            }
            // Tax is charged on the amount after discounts and expenses.
            double vergi = masrafli * VergiYuzdesi(eb.vergi_pntr) / 100.0;

            // The first non-null record decides which branch runs. Warehouse orders get quantity,
            // unit, price and gross but no discounts. Return requests get discounts but no tax.
            // Purchase requests, count lines and label lines get only the quantity.
            if (item.Siparis != null)
            {
                SIPARISLER s = item.Siparis;
                s.sip_miktar = miktar;
                s.sip_birim_pntr = eb.sth_birim_pntr;
                s.sip_b_fiyat = bf.FiyatBrut;
                s.sip_tutar = brut;
                s.sip_iskonto_1 = iskonto[0]; s.sip_iskonto_2 = iskonto[1]; s.sip_iskonto_3 = iskonto[2];
                s.sip_iskonto_4 = iskonto[3]; s.sip_iskonto_5 = iskonto[4]; s.sip_iskonto_6 = iskonto[5];
                s.sip_iskonto1 = iskSekli[0]; s.sip_iskonto2 = iskSekli[1]; s.sip_iskonto3 = iskSekli[2];
                s.sip_iskonto4 = iskSekli[3]; s.sip_iskonto5 = iskSekli[4]; s.sip_iskonto6 = iskSekli[5];
                s.sip_vergi_pntr = eb.vergi_pntr;
                s.sip_vergi = vergi;
            }
            else if (item.StokHareketi != null)
            {
                STOK_HAREKETLERI h = item.StokHareketi;
                h.sth_miktar = miktar;
                // Only stock lines take the second quantity.
                h.sth_miktar2 = eb.Miktar2;
                h.sth_birim_pntr = eb.sth_birim_pntr;
                h.sth_tutar = brut;
                h.sth_iskonto1 = iskonto[0]; h.sth_iskonto2 = iskonto[1]; h.sth_iskonto3 = iskonto[2];
                h.sth_iskonto4 = iskonto[3]; h.sth_iskonto5 = iskonto[4]; h.sth_iskonto6 = iskonto[5];
                h.sth_isk_mas1 = iskSekli[0]; h.sth_isk_mas2 = iskSekli[1]; h.sth_isk_mas3 = iskSekli[2];
                h.sth_isk_mas4 = iskSekli[3]; h.sth_isk_mas5 = iskSekli[4]; h.sth_isk_mas6 = iskSekli[5];
                h.sth_masraf1 = masraf[0]; h.sth_masraf2 = masraf[1]; h.sth_masraf3 = masraf[2]; h.sth_masraf4 = masraf[3];
                h.sth_vergi_pntr = eb.vergi_pntr;
                h.sth_vergi = vergi;
            }
            else if (item.DepolarArasiSiparis != null)
            {
                item.DepolarArasiSiparis.ssip_miktar = miktar;
                item.DepolarArasiSiparis.ssip_birim_pntr = eb.sth_birim_pntr;
                item.DepolarArasiSiparis.ssip_b_fiyat = bf.FiyatBrut;
                item.DepolarArasiSiparis.ssip_tutar = brut;
            }
            else if (item.IadeTalepHareketleri != null)
            {
                IADE_TALEPLERI t = item.IadeTalepHareketleri;
                t.itlp_miktari = miktar;
                t.itlp_birim_fiyat = bf.FiyatBrut;
                t.itlp_tutar = brut;
                t.itlp_iskonto_1 = iskonto[0]; t.itlp_iskonto_2 = iskonto[1]; t.itlp_iskonto_3 = iskonto[2];
                t.itlp_iskonto_4 = iskonto[3]; t.itlp_iskonto_5 = iskonto[4]; t.itlp_iskonto_6 = iskonto[5];
                t.itlp_iskonto1 = iskSekli[0]; t.itlp_iskonto2 = iskSekli[1]; t.itlp_iskonto3 = iskSekli[2];
                t.itlp_iskonto4 = iskSekli[3]; t.itlp_iskonto5 = iskSekli[4]; t.itlp_iskonto6 = iskSekli[5];
            }
            else if (item.SatinalmaTalepHareketleri != null)
                item.SatinalmaTalepHareketleri.stl_miktari = miktar;
            else if (item.SayimSonuclariHareketi != null)
                item.SayimSonuclariHareketi.sym_miktar1 = miktar;
            else if (item.EtiketBasHareketi != null)
                item.EtiketBasHareketi.Etkb_BasilacakMiktar = miktar;
        }

        static double Uygula(enum_IskontoMasrafUygulamaSekli sekli, double deger, double tam, double kalan, double miktar)
        {
            switch (sekli)
            {
                // With tam 50, kalan 45, miktar 5 and deger 10: BrutToplamdanYuzde gives 5,
                // AraToplamdanYuzde 4.5 and BirimTutar 50. Any other way, including ToplamTutar,
                // gives deger itself, 10.
                case enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde: return tam * deger / 100.0;
                case enum_IskontoMasrafUygulamaSekli.AraToplamdanYuzde: return kalan * deger / 100.0;
                case enum_IskontoMasrafUygulamaSekli.BirimTutar: return deger * miktar;
                default: return deger;
            }
        }

        double VergiYuzdesi(int vergi_pntr)
        {
            // vergi_pntr is used directly as an index into vergitanimlari. A null table, or an
            // index outside it, gives 0% rather than an exception.
            if (Parametreler.vergitanimlari == null || vergi_pntr < 0 || vergi_pntr >= Parametreler.vergitanimlari.Count)
                return 0;
            return Parametreler.vergitanimlari[vergi_pntr].Yuzde;
        }

        /// <summary>
        /// Removes basket line index. A line that came with a package takes the package's other
        /// lines with it when paketi_sil is set. False when there is no such line or the document
        /// may not be changed.
        /// </summary>
        public bool DeleteSatir(int index, bool paketi_sil, bool degisiklikBildir)
        {
            // The same IsEvrakDuzenlenebilir check covers both a locked and a sent document.
            if (index < 0 || index >= _sepet.Count || !IsEvrakDuzenlenebilir())
                return false;
            SepetListItem item = _sepet[index];
            // A line without a stock or without a package code gives "", which limits the deletion
            // to the one line.
            string paket = item.IlgiliStok?.ekleme_bilgileri.paket_kodu ?? "";
            List<SepetListItem> silinen = paketi_sil && paket != "" ? _sepet.Where(s => s.IlgiliStok != null && s.IlgiliStok.ekleme_bilgileri.paket_kodu == paket).ToList() : new List<SepetListItem> { item };
            // A removed stock line gives back what it delivered of its order.
            foreach (SepetListItem s in silinen)
                if (s.StokHareketi != null && s.StokHareketi.sth_sip_uid != Guid.Empty)
                    SiparisKarsila(s.StokHareketi, s.Kodu, -s.StokHareketi.sth_miktar);
            // Removal comes after the give-back loop, so the order lines are still in the basket
            // when their delivered quantities are reduced.
            if (paketi_sil && paket != "")
                _sepet.RemoveAll(s => s.IlgiliStok != null && s.IlgiliStok.ekleme_bilgileri.paket_kodu == paket);
            else
                _sepet.RemoveAt(index);
            if (degisiklikBildir)
                CallChangeEvent();
            return true;
        }

        /// <summary>
        /// Adding details of basket line index (null for a line without a stock).
        /// </summary>
        public StokEklemeBilgileri GetStokEklemeBilgileri(int index)
        {
            // An index outside the basket throws ArgumentOutOfRangeException from the list
            // indexer.
            return _sepet[index].IlgiliStok?.ekleme_bilgileri;
        }

        public string GetStokKodu(int index)
        {
            return _sepet[index].Kodu;
        }

        double StokMiktari(Func<SepetListItem, bool> kosul)
        {
            double toplam = 0;
            // Only lines with a stock count, and the adding details' Miktar is summed, not the
            // record's own quantity field.
            foreach (SepetListItem s in _sepet.Where(s => s.IlgiliStok != null).Where(kosul))
                toplam += s.IlgiliStok.ekleme_bilgileri.Miktar;
            return toplam;
        }

        /// <summary>
        /// Quantity of a stock already in the basket on one shelf (every shelf for an empty one).
        /// </summary>
        public double GetSepetStokMiktari(string sto_kod, string raf = "")
        {
            return StokMiktari(s => s.Kodu == sto_kod && (string.IsNullOrEmpty(raf) || s.IlgiliStok.ekleme_bilgileri.Raf == raf));
        }

        public double GetSepetStokMiktariParti(string sto_kod, string parti_kodu)
        {
            return StokMiktari(s => s.Kodu == sto_kod && s.IlgiliStok.ekleme_bilgileri.parti_kodu == parti_kodu);
        }

        public double GetSepetStokMiktariPartiLot(string sto_kod, string parti_kodu, int lot_no)
        {
            return StokMiktari(s => s.Kodu == sto_kod && s.IlgiliStok.ekleme_bilgileri.parti_kodu == parti_kodu && s.IlgiliStok.ekleme_bilgileri.lot_no == lot_no);
        }

        /// <summary>
        /// The colour / size rows of a stock already in the basket, every line's rows in basket
        /// order (a size on several lines appears once per line).
        /// </summary>
        public List<Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI> GetSepetStokMiktariRenkBeden(string sto_kod)
        {
            return _sepet.Where(s => s.IlgiliStok != null && s.Kodu == sto_kod)
                .SelectMany(s => s.IlgiliStok.ekleme_bilgileri.renk_beden_hareketleri).ToList();
        }

        //  ==============================  TOTALS  ==============================//
        /// <summary>
        /// Gross amount of the stock lines and the net amount of the expense lines, in the
        /// document's currency.
        /// </summary>
        public double GetAraToplamDovizli()
        {
            // Warehouse orders, purchase requests, counts and labels add nothing here. Payments
            // enter only through GetYekunDovizli.
            return GetSiparisler().Sum(s => s.sip_tutar) + GetStokHareketleri().Sum(h => h.sth_tutar)
                + GetIadeTalepleriHareketleri().Sum(t => t.itlp_tutar) + GetHizmetHareketleri().Sum(c => c.cha_aratoplam);
        }

        public double GetIskontoTutariDovizli()
        {
            // Discounts come from orders, stock lines and return requests, the same line types
            // whose gross amounts make up GetAraToplamDovizli.
            return GetSiparisler().Sum(s => s.sip_iskonto_1 + s.sip_iskonto_2 + s.sip_iskonto_3 + s.sip_iskonto_4 + s.sip_iskonto_5 + s.sip_iskonto_6)
                + GetStokHareketleri().Sum(h => h.sth_iskonto1 + h.sth_iskonto2 + h.sth_iskonto3 + h.sth_iskonto4 + h.sth_iskonto5 + h.sth_iskonto6)
                + GetIadeTalepleriHareketleri().Sum(t => t.itlp_iskonto_1 + t.itlp_iskonto_2 + t.itlp_iskonto_3 + t.itlp_iskonto_4 + t.itlp_iskonto_5 + t.itlp_iskonto_6);
        }

        public double GetMasrafTutariDovizli()
        {
            // Only stock lines carry expenses; an order's expenses are never stored by
            // SatirTutarlari.
            return GetStokHareketleri().Sum(h => h.sth_masraf1 + h.sth_masraf2 + h.sth_masraf3 + h.sth_masraf4);
        }

        public double GetKdvTutariDovizli()
        {
            // Return requests add no tax. The stock line's expense tax, special consumption tax
            // and special communication tax add whatever the record holds; AddUrun leaves them at
            // their existing values.
            return GetSiparisler().Sum(s => s.sip_vergi) + GetStokHareketleri().Sum(h => h.sth_vergi + h.sth_masraf_vergi + h.sth_otvtutari + h.sth_oivtutari)
                + GetHizmetHareketleri().Sum(c => c.KdvTutariToplam);
        }

        /// <summary>
        /// What the document comes to: gross less discounts plus expenses plus tax; for a payment
        /// document, the sum of its payments.
        /// </summary>
        public double GetYekunDovizli()
        {
            // With the stock-line example in SatirTutarlari: 50 − 9.5 + 5 + 9.1 = 54.6. The
            // payment amounts are added on top of that.
            return GetAraToplamDovizli() - GetIskontoTutariDovizli() + GetMasrafTutariDovizli() + GetKdvTutariDovizli()
                + GetTahsilatHareketleri().Sum(c => c.cha_meblag);
        }

        /// <summary>
        /// The document-currency amount in the main currency, by the document's rate (1 for the
        /// main currency or an unset rate).
        /// </summary>
        double AnaDovize(double tutar)
        {
            // Example: 100 in the document currency at a rate of 30.5 gives 3050. In the main
            // currency, or with no rate, the amount stays 100.
            return dovizcinsi == enum_Doviz_Cinsi.TRL || kur.dov_fiyat == 0 ? tutar : tutar * kur.dov_fiyat;
        }

        /// <summary>
        /// Each main-currency total is its document-currency total converted by AnaDovize at the
        /// document's current rate.
        /// </summary>
        public double GetAraToplam() { return AnaDovize(GetAraToplamDovizli()); }
        public double GetIskontoTutari() { return AnaDovize(GetIskontoTutariDovizli()); }
        public double GetMasrafTutari() { return AnaDovize(GetMasrafTutariDovizli()); }
        public double GetKdvTutari() { return AnaDovize(GetKdvTutariDovizli()); }
        public double GetYekun() { return AnaDovize(GetYekunDovizli()); }

        /// <summary>
        /// Total quantity of the basket's stock lines.
        /// </summary>
        public double GetToplamMiktar()
        {
            // Sums each record's own quantity field, so payments and expenses add nothing.
            return GetSiparisler().Sum(s => s.sip_miktar) + GetStokHareketleri().Sum(h => h.sth_miktar)
                + GetDepolarArasiSiparisHareketleri().Sum(d => d.ssip_miktar) + GetIadeTalepleriHareketleri().Sum(t => t.itlp_miktari)
                + GetSatinalmaTalepleriHareketleri().Sum(t => t.stl_miktari) + GetSayimSonuclariHareketleri().Sum(s => s.sym_miktar1)
                + GetEtiketBasHareketleri().Sum(e => e.Etkb_BasilacakMiktar);
        }

        /// <summary>
        /// Amount of the stock movements coming in, going out, and their difference (in less out).
        /// </summary>
        public double GetGirenTutar()
        {
            // These use the gross sth_tutar, before discounts and tax. Lines of type DepolarArasi
            // fall in neither the incoming nor the outgoing sum.
            return AnaDovize(GetStokHareketleri().Where(h => h.sth_tip == enum_sth_tip.Giris).Sum(h => h.sth_tutar));
        }

        public double GetCikanTutar()
        {
            return AnaDovize(GetStokHareketleri().Where(h => h.sth_tip == enum_sth_tip.Cikis).Sum(h => h.sth_tutar));
        }

        public double GetFarkTutar()
        {
            return GetGirenTutar() - GetCikanTutar();
        }

        /// <summary>
        /// Days from the document date to the payments' due dates, weighted by amount (0 without
        /// payments).
        /// </summary>
        public int GetTahsilatlarOrtalamaGun()
        {
            List<CARI_HESAP_HAREKETLERI> tahsilatlar = GetTahsilatHareketleri();
            // Example: 100 due in 10 days and 300 due in 30 days give (1000 + 9000) / 400 = 25.
            // Amounts that cancel to 0 also return 0.
            double toplam = tahsilatlar.Sum(t => t.cha_meblag);
            if (toplam == 0)
                return 0;
            double gunler = 0;
            foreach (CARI_HESAP_HAREKETLERI t in tahsilatlar)
            {
                // The pattern matches how AddTahsilat stores the due date, as an eight-digit
                // year-month-day number.
                DateTime vade = DateTime.ParseExact(t.cha_vade.ToString(), "yyyyMMdd", null);
                gunler += (vade.Date - EvrakTarihi.Date).TotalDays * t.cha_meblag;
            }
            // Math.Round uses its default midpoint rounding to even, so 2.5 days becomes 2.
            return (int)Math.Round(gunler / toplam);
        }

        //  ==============================  PROMOTIONS  ==============================//
        public void PromosyonUygula(string promosyon_kodu)
        {
            // A code already applied is not added twice, but the change event is raised anyway.
            if (!UygulananPromosyonlar.Contains(promosyon_kodu))
                UygulananPromosyonlar.Add(promosyon_kodu);
            CallChangeEvent();
        }

        public void PromosyonIptalEt(string promosyon_kodu)
        {
            // Removing a code that is not applied changes nothing, but the event is still raised.
            UygulananPromosyonlar.Remove(promosyon_kodu);
            CallChangeEvent();
        }

        //  ==============================  BYTES  ==============================//
        public static byte[] WriteToByteArray(Evrak toSerialize, int versiyon)
        {
            MemoryStream memoryStream = new MemoryStream();
            WriteToStream(toSerialize, memoryStream, versiyon);
            return memoryStream.ToArray();
        }

        public static void WriteToStream(Evrak toWrite, Stream where, int versiyon)
        {
            WriteToBinaryWriter(toWrite, new BinaryWriter(where), versiyon);
        }

        /// <summary>
        /// Version, the header, the e-dispatch details, then the basket as (type, record) pairs.
        /// The customer goes in its own serialized form; warehouses, company, branch, project,
        /// centre, price list and rate as their key fields. ReadFromBinaryReader reads the same
        /// order back.
        /// </summary>
        public static void WriteToBinaryWriter(Evrak e, BinaryWriter w, int versiyon)
        {
            // The written version is the smaller of 1 and versiyon. The layout that follows does
            // not depend on it.
            int OlusturulacakVesiyon = 1;
            if (versiyon < OlusturulacakVesiyon)
                OlusturulacakVesiyon = versiyon;
            w.Write(OlusturulacakVesiyon);

            w.Write((int)e.evraktipi);
            w.Write(e.yenikayit);
            w.Write(e.sipariskarsilamami);
            w.Write(e.evrakkilitli);
            w.Write((int)e.aktarimdurumu);
            w.Write(e.offlinerecno);
            w.Write(e.mikro_user_no);
            // The customer's bytes have a length written in front, because
            // BinaryWriter.Write(byte[]) adds none. The reader uses that length to take exactly
            // the customer's bytes.
            byte[] cariBytes = Cari.WriteToByteArray(e.cari, 999);
            w.Write(cariBytes.Length);
            w.Write(cariBytes);
            w.Write(e.sevkadresno);
            w.Write(e.TemsilciKodu);
            // Only these key fields are written. The reader builds fresh objects from them, so
            // every other field of the company, branch, warehouses, project, centre, price list
            // and rate comes back at its default.
            w.Write(e.Firma.fir_sirano); w.Write(e.Firma.fir_unvan);
            w.Write(e.Sube.Sube_no); w.Write(e.Sube.Sube_adi);
            // The warehouses are written in a fixed order (source, target, transport), which the
            // reader relies on to assign them back.
            foreach (Depo d in new[] { e.KaynakDepo, e.HedefDepo, e.NakliyeDepo })
            {
                w.Write(d.dep_no); w.Write(d.dep_adi); w.Write(d.dep_firmano); w.Write(d.dep_subeno); w.Write(d.dep_tipi);
            }
            w.Write(e.proje.pro_kodu); w.Write(e.proje.pro_adi);
            w.Write(e.sorumlulukmerkezi.som_kod); w.Write(e.sorumlulukmerkezi.som_isim);
            w.Write(e.FiyatListesi.sfl_sirano); w.Write(e.FiyatListesi.sfl_aciklama); w.Write(e.FiyatListesi.sfl_kdvdahil);
            w.Write(e.dovizcinsi);
            // Dates are stored as Ticks, so their DateTimeKind is not kept and they come back
            // Unspecified.
            w.Write(e.kur.dov_no); w.Write(e.kur.dov_tarih.Ticks); w.Write(e.kur.dov_fiyat);
            w.Write(e.odemeplani);
            w.Write((int)e.kapamasekli);
            w.Write(e.kapamahesapkodu);
            w.Write((int)e.normaliade);
            w.Write((int)e.ticaretturu);
            w.Write(e.EvrakNoSeri);
            w.Write(e.EvrakNoSira);
            w.Write(e.EvrakTarihi.Ticks);
            w.Write(e.BelgeNo);
            w.Write(e.BelgeTarihi.Ticks);
            w.Write(e.SevkTeslimTarihi.Ticks);
            w.Write(e.sip_teslimturu);
            w.Write(e.EximKodu);
            // The ten descriptions are written in order, 1 to 10; the reader reads them in the
            // same order.
            foreach (string a in new[] { e.aciklama1, e.aciklama2, e.aciklama3, e.aciklama4, e.aciklama5, e.aciklama6, e.aciklama7, e.aciklama8, e.aciklama9, e.aciklama10 })
                w.Write(a);
            w.Write(e.VerilenTeklifMi);
            w.Write(e.SatisKontrolluIadeAlisFaturasiMi);
            w.Write(e.RafTransferiMi);
            w.Write(e.TacirKart);
            w.Write(e.SiparisKarsilamaDepoNoyuSiparistenOku);
            w.Write(e.iadetalepfaturalastirmami);
            w.Write(e.iadetalepfaturalastirmaevrakseri);
            w.Write(e.iadetalepfaturalastirmaevraksira);
            w.Write(e.MuhurAcilis);
            w.Write(e.MuhurKapanis);
            w.Write(e.MuhurKapanisAktif);
            w.Write(e.PashaBank);
            w.Write(e.PashaBankOrderID);
            w.Write(e.PashaBankOrderStatus);
            w.Write(e.etiket_basimi_basim_tipi);
            w.Write(e.etiket_basimi_etiket_adeti);
            w.Write(e.etiket_basimi_etiket_tipi);
            w.Write(e.EevrakSendDocumentMessage);
            w.Write(e.EevrakValidationDescription);
            // The promotion count comes first, telling the reader how many codes follow.
            w.Write(e.UygulananPromosyonlar.Count);
            foreach (string p in e.UygulananPromosyonlar)
                w.Write(p);
            // The e-dispatch details are written through their own writer, with version 1.
            E_IRSALIYE_DETAYLARI.WriteToBinaryWriter(e._eirsaliye, w, 1);

            // The line count comes first, then each line as its type number followed by its
            // record. A type with no case writes only its number. IlgiliStok and the adding
            // details are not written.
            w.Write(e._sepet.Count);
            foreach (SepetListItem s in e._sepet)
            {
                w.Write((int)s.Type);
                switch (s.Type)
                {
                    case enum_SepetListItemType.Siparis: SIPARISLER.WriteToBinaryWriter(s.Siparis, w, 1); break;
                    case enum_SepetListItemType.StokHareketi: STOK_HAREKETLERI.WriteToBinaryWriter(s.StokHareketi, w, 1); break;
                    case enum_SepetListItemType.CariHesapHareketi: CARI_HESAP_HAREKETLERI.WriteToBinaryWriter(s.CariHesapHareketi, w, 1); break;
                    case enum_SepetListItemType.DepolarArasiSiparisler: DEPOLAR_ARASI_SIPARISLER.WriteToBinaryWriter(s.DepolarArasiSiparis, w, 1); break;
                    case enum_SepetListItemType.SayimSonuclari: SAYIM_SONUCLARI.WriteToBinaryWriter(s.SayimSonuclariHareketi, w, 1); break;
                    case enum_SepetListItemType.EtiketBas: ETIKET_BASIM_HAREKETLERI.WriteToBinaryWriter(s.EtiketBasHareketi, w, 1); break;
                    case enum_SepetListItemType.SatinalmaTalebi: SATINALMA_TALEPLERI.WriteToBinaryWriter(s.SatinalmaTalepHareketleri, w, 1); break;
                    case enum_SepetListItemType.iadeTalebi: IADE_TALEPLERI.WriteToBinaryWriter(s.IadeTalepHareketleri, w, 1); break;
                    case enum_SepetListItemType.Palet: MUHUR_PALETLERI.WriteToBinaryWriter(s.MuhurPaletHareketi, w, 1); break;
                }
            }
        }

        public static Evrak ReadFromByteArray(byte[] from)
        {
            MemoryStream memoryStream = new MemoryStream(from);
            Evrak ret = ReadFromStream(memoryStream);
            memoryStream.Dispose();
            return ret;
        }

        public static Evrak ReadFromStream(Stream from)
        {
            return ReadFromBinaryReader(new BinaryReader(from));
        }

        public static Evrak ReadFromBinaryReader(BinaryReader r)
        {
            int okunanVersiyon = r.ReadInt32();
            Evrak e = new Evrak();
            // Each read below mirrors a write above, in the same order and with the same type.
            // Enums travel as their int values.
            e.evraktipi = (enum_GenelEvrakTipleri)r.ReadInt32();
            e.yenikayit = r.ReadBoolean();
            e.sipariskarsilamami = r.ReadBoolean();
            e.evrakkilitli = r.ReadBoolean();
            e.aktarimdurumu = (enum_EvrakAktarimDurumu)r.ReadInt32();
            e.offlinerecno = r.ReadInt32();
            e.mikro_user_no = r.ReadInt32();
            // Reads the length first, then exactly that many bytes for the customer's own reader.
            e.cari = Cari.ReadFromByteArray(r.ReadBytes(r.ReadInt32()));
            e.sevkadresno = r.ReadInt32();
            e.TemsilciKodu = r.ReadString();
            // These come back as new objects holding only the written key fields.
            e.Firma = new Firma { fir_sirano = r.ReadInt32(), fir_unvan = r.ReadString() };
            e.Sube = new Sube { Sube_no = r.ReadInt32(), Sube_adi = r.ReadString() };
            // The three warehouses come back in the written order: source, target, transport.
            Depo[] depolar = new Depo[3];
            for (int i = 0; i < 3; i++)
                depolar[i] = new Depo { dep_no = r.ReadInt32(), dep_adi = r.ReadString(), dep_firmano = r.ReadInt32(), dep_subeno = r.ReadInt32(), dep_tipi = r.ReadInt32() };
            e.KaynakDepo = depolar[0];
            e.HedefDepo = depolar[1];
            e.NakliyeDepo = depolar[2];
            e.proje = new Proje { pro_kodu = r.ReadString(), pro_adi = r.ReadString() };
            e.sorumlulukmerkezi = new SorumlulukMerkezi { som_kod = r.ReadString(), som_isim = r.ReadString() };
            e.FiyatListesi = new FiyatListesi { sfl_sirano = r.ReadInt32(), sfl_aciklama = r.ReadString(), sfl_kdvdahil = r.ReadBoolean() };
            e.dovizcinsi = r.ReadInt32();
            // The rate's date is rebuilt from its ticks.
            e.kur = new Kur { dov_no = r.ReadInt32(), dov_tarih = new DateTime(r.ReadInt64()), dov_fiyat = r.ReadDouble() };
            e.odemeplani = r.ReadInt32();
            e.kapamasekli = (enum_KapamaSekli)r.ReadInt32();
            e.kapamahesapkodu = r.ReadString();
            e.normaliade = (enum_cha_normal_Iade)r.ReadInt32();
            e.ticaretturu = (enum_cha_ticaret_turu)r.ReadInt32();
            e.EvrakNoSeri = r.ReadString();
            e.EvrakNoSira = r.ReadInt32();
            e.EvrakTarihi = new DateTime(r.ReadInt64());
            e.BelgeNo = r.ReadString();
            e.BelgeTarihi = new DateTime(r.ReadInt64());
            e.SevkTeslimTarihi = new DateTime(r.ReadInt64());
            e.sip_teslimturu = r.ReadString();
            e.EximKodu = r.ReadString();
            e.aciklama1 = r.ReadString(); e.aciklama2 = r.ReadString(); e.aciklama3 = r.ReadString(); e.aciklama4 = r.ReadString(); e.aciklama5 = r.ReadString();
            e.aciklama6 = r.ReadString(); e.aciklama7 = r.ReadString(); e.aciklama8 = r.ReadString(); e.aciklama9 = r.ReadString(); e.aciklama10 = r.ReadString();
            e.VerilenTeklifMi = r.ReadBoolean();
            e.SatisKontrolluIadeAlisFaturasiMi = r.ReadBoolean();
            e.RafTransferiMi = r.ReadBoolean();
            e.TacirKart = r.ReadBoolean();
            e.SiparisKarsilamaDepoNoyuSiparistenOku = r.ReadBoolean();
            e.iadetalepfaturalastirmami = r.ReadBoolean();
            e.iadetalepfaturalastirmaevrakseri = r.ReadString();
            e.iadetalepfaturalastirmaevraksira = r.ReadInt32();
            e.MuhurAcilis = r.ReadString();
            e.MuhurKapanis = r.ReadString();
            e.MuhurKapanisAktif = r.ReadBoolean();
            e.PashaBank = r.ReadBoolean();
            e.PashaBankOrderID = r.ReadInt32();
            e.PashaBankOrderStatus = r.ReadString();
            e.etiket_basimi_basim_tipi = r.ReadInt32();
            e.etiket_basimi_etiket_adeti = r.ReadInt32();
            e.etiket_basimi_etiket_tipi = r.ReadInt32();
            e.EevrakSendDocumentMessage = r.ReadString();
            e.EevrakValidationDescription = r.ReadString();
            int promosyonlar = r.ReadInt32();
            for (int i = 0; i < promosyonlar; i++)
                e.UygulananPromosyonlar.Add(r.ReadString());
            // Reads the e-dispatch details in place of the empty object the constructor made.
            e._eirsaliye = E_IRSALIYE_DETAYLARI.ReadFromBinaryReader(r);

            int satirlar = r.ReadInt32();
            for (int i = 0; i < satirlar; i++)
            {
                // The type number decides which record follows. A type with no case gives an item
                // with only its type set, and nothing more is read for it.
                SepetListItem s = new SepetListItem { Type = (enum_SepetListItemType)r.ReadInt32() };
                switch (s.Type)
                {
                    case enum_SepetListItemType.Siparis: s.Siparis = SIPARISLER.ReadFromBinaryReader(r); break;
                    case enum_SepetListItemType.StokHareketi: s.StokHareketi = STOK_HAREKETLERI.ReadFromBinaryReader(r); break;
                    case enum_SepetListItemType.CariHesapHareketi: s.CariHesapHareketi = CARI_HESAP_HAREKETLERI.ReadFromBinaryReader(r); break;
                    case enum_SepetListItemType.DepolarArasiSiparisler: s.DepolarArasiSiparis = DEPOLAR_ARASI_SIPARISLER.ReadFromBinaryReader(r); break;
                    case enum_SepetListItemType.SayimSonuclari: s.SayimSonuclariHareketi = SAYIM_SONUCLARI.ReadFromBinaryReader(r); break;
                    case enum_SepetListItemType.EtiketBas: s.EtiketBasHareketi = ETIKET_BASIM_HAREKETLERI.ReadFromBinaryReader(r); break;
                    case enum_SepetListItemType.SatinalmaTalebi: s.SatinalmaTalepHareketleri = SATINALMA_TALEPLERI.ReadFromBinaryReader(r); break;
                    case enum_SepetListItemType.iadeTalebi: s.IadeTalepHareketleri = IADE_TALEPLERI.ReadFromBinaryReader(r); break;
                    case enum_SepetListItemType.Palet: s.MuhurPaletHareketi = MUHUR_PALETLERI.ReadFromBinaryReader(r); break;
                }
                // Lines are added in the written order, so basket order and positions match those
                // of the saved document.
                e._sepet.Add(s);
            }
            return e;
        }
    }
}
