/*
 * Holds the per-document settings as a flat set of get/set properties, with no method besides the
 * constructor. The constructor makes every string and reference-typed property non-null. It sets
 * the 96 Ekleyebilecegi strings (six group kinds times sixteen document kinds) and the four
 * EvrakSeri strings to empty. It gives each of the four per-company Depo, Proje, SorumlulukMerkezi
 * and Sube slots a new default object, and gives the label, packing-list and tax-definition
 * members fresh instances. Value-typed members keep their defaults: flags start false, counters,
 * limits and money amounts start at 0, and both enum settings start at their zero value.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Depolar;
using Fenvelia.Mikro.Projeler;
using Fenvelia.Mikro.SorumlulukMerkezleri;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Subeler;
using Fenvelia.Mikro.Vergiler;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Settings one document carries while it is entered: which fields the user may not see (Gorme...), which stock groups each document type may take (Ekleyebilecegi...), what a company change also changes (FirmaDegisince...), the customer's balance and credit, label and packing-list options. AnaSayfa fills it from the user's parameters when it builds the document.
    /// </summary>
    public class EvrakParametreleri
    {
        /// <summary>
        /// Counts of successful and failed barcode reads. Both start at 0, and nothing in this
        /// class changes them, so any counting is done by the code that holds the object.
        /// </summary>
        public int BarkodOkumaSayisiBasarili { get; set; }
        public int BarkodOkumaSayisiBasarisiz { get; set; }
        /// <summary>
        /// The customer's balance, remaining credit and defined credit amount are plain doubles
        /// starting at 0.0. The class keeps no relation between them, so CariKalanKredisi is not
        /// derived from the other two here and must be set together with them by whoever fills the
        /// object.
        /// </summary>
        public double CariBakiye { get; set; }
        public double CariKalanKredisi { get; set; }
        /// <summary>
        /// There are six separate flags, one per kind of operation, so a locked customer can be
        /// blocked for one operation and allowed for another. All of them start false.
        /// </summary>
        public bool CariKilitliIseFaturaAlma { get; set; }
        public bool CariKilitliIseFaturaKesme { get; set; }
        public bool CariKilitliIseIrsaliyeAlma { get; set; }
        public bool CariKilitliIseIrsaliyeKesme { get; set; }
        public bool CariKilitliIseSiparisAlma { get; set; }
        public bool CariKilitliIseTahsilatYapma { get; set; }
        public double CariTanimliKrediTutari { get; set; }
        /// <summary>
        /// Created in the constructor, so CekiListesi.Olustur can be read at once and is false
        /// until it is set.
        /// </summary>
        public EvrakCekiListesiParametreleri CekiListesi { get; set; }
        /// <summary>
        /// The Ekleyebilecegi strings form a grid of six group kinds (AnaGruplar, Kategoriler,
        /// Markalar, Reyonlar, SezonKodlari, Ureticiler) times sixteen document kinds, 96 strings
        /// in all, each set to empty in the constructor. Each is a single string, not a list; any
        /// splitting into several values is left to the code that reads it. This class does not
        /// define what an empty string means for the filter.
        /// </summary>
        public string EkleyebilecegiAnaGruplarAlinanSiparis { get; set; }
        public string EkleyebilecegiAnaGruplarAlisFaturasi { get; set; }
        public string EkleyebilecegiAnaGruplarAlisIadeTalep { get; set; }
        public string EkleyebilecegiAnaGruplarAlisIrsaliyesi { get; set; }
        public string EkleyebilecegiAnaGruplarDepolarArasiNakliye { get; set; }
        public string EkleyebilecegiAnaGruplarDepolarArasiSevk { get; set; }
        public string EkleyebilecegiAnaGruplarDepolarArasiSiparis { get; set; }
        public string EkleyebilecegiAnaGruplarProformaSiparis { get; set; }
        public string EkleyebilecegiAnaGruplarSarfCikisi { get; set; }
        public string EkleyebilecegiAnaGruplarSatinAlmaTalep { get; set; }
        public string EkleyebilecegiAnaGruplarSatisFaturasi { get; set; }
        public string EkleyebilecegiAnaGruplarSatisIadeTalep { get; set; }
        public string EkleyebilecegiAnaGruplarSatisIrsaliyesi { get; set; }
        public string EkleyebilecegiAnaGruplarStokEtiketBasimi { get; set; }
        public string EkleyebilecegiAnaGruplarVerilenSiparis { get; set; }
        public string EkleyebilecegiAnaGruplarVerilenTeklif { get; set; }
        /// <summary>
        /// Lists the same sixteen document kinds, in the same order, as the AnaGruplar block above.
        /// Adding a document kind means adding a member to each of the six blocks and giving it an
        /// empty value in the constructor.
        /// </summary>
        public string EkleyebilecegiKategorilerAlinanSiparis { get; set; }
        public string EkleyebilecegiKategorilerAlisFaturasi { get; set; }
        public string EkleyebilecegiKategorilerAlisIadeTalep { get; set; }
        public string EkleyebilecegiKategorilerAlisIrsaliyesi { get; set; }
        public string EkleyebilecegiKategorilerDepolarArasiNakliye { get; set; }
        public string EkleyebilecegiKategorilerDepolarArasiSevk { get; set; }
        public string EkleyebilecegiKategorilerDepolarArasiSiparis { get; set; }
        public string EkleyebilecegiKategorilerProformaSiparis { get; set; }
        public string EkleyebilecegiKategorilerSarfCikisi { get; set; }
        public string EkleyebilecegiKategorilerSatinAlmaTalep { get; set; }
        public string EkleyebilecegiKategorilerSatisFaturasi { get; set; }
        public string EkleyebilecegiKategorilerSatisIadeTalep { get; set; }
        public string EkleyebilecegiKategorilerSatisIrsaliyesi { get; set; }
        public string EkleyebilecegiKategorilerStokEtiketBasimi { get; set; }
        public string EkleyebilecegiKategorilerVerilenSiparis { get; set; }
        public string EkleyebilecegiKategorilerVerilenTeklif { get; set; }
        public string EkleyebilecegiMarkalarAlinanSiparis { get; set; }
        public string EkleyebilecegiMarkalarAlisFaturasi { get; set; }
        public string EkleyebilecegiMarkalarAlisIadeTalep { get; set; }
        public string EkleyebilecegiMarkalarAlisIrsaliyesi { get; set; }
        public string EkleyebilecegiMarkalarDepolarArasiNakliye { get; set; }
        public string EkleyebilecegiMarkalarDepolarArasiSevk { get; set; }
        public string EkleyebilecegiMarkalarDepolarArasiSiparis { get; set; }
        public string EkleyebilecegiMarkalarProformaSiparis { get; set; }
        public string EkleyebilecegiMarkalarSarfCikisi { get; set; }
        public string EkleyebilecegiMarkalarSatinAlmaTalep { get; set; }
        public string EkleyebilecegiMarkalarSatisFaturasi { get; set; }
        public string EkleyebilecegiMarkalarSatisIadeTalep { get; set; }
        public string EkleyebilecegiMarkalarSatisIrsaliyesi { get; set; }
        public string EkleyebilecegiMarkalarStokEtiketBasimi { get; set; }
        public string EkleyebilecegiMarkalarVerilenSiparis { get; set; }
        public string EkleyebilecegiMarkalarVerilenTeklif { get; set; }
        public string EkleyebilecegiReyonlarAlinanSiparis { get; set; }
        public string EkleyebilecegiReyonlarAlisFaturasi { get; set; }
        public string EkleyebilecegiReyonlarAlisIadeTalep { get; set; }
        public string EkleyebilecegiReyonlarAlisIrsaliyesi { get; set; }
        public string EkleyebilecegiReyonlarDepolarArasiNakliye { get; set; }
        public string EkleyebilecegiReyonlarDepolarArasiSevk { get; set; }
        public string EkleyebilecegiReyonlarDepolarArasiSiparis { get; set; }
        public string EkleyebilecegiReyonlarProformaSiparis { get; set; }
        public string EkleyebilecegiReyonlarSarfCikisi { get; set; }
        public string EkleyebilecegiReyonlarSatinAlmaTalep { get; set; }
        public string EkleyebilecegiReyonlarSatisFaturasi { get; set; }
        public string EkleyebilecegiReyonlarSatisIadeTalep { get; set; }
        public string EkleyebilecegiReyonlarSatisIrsaliyesi { get; set; }
        public string EkleyebilecegiReyonlarStokEtiketBasimi { get; set; }
        public string EkleyebilecegiReyonlarVerilenSiparis { get; set; }
        public string EkleyebilecegiReyonlarVerilenTeklif { get; set; }
        public string EkleyebilecegiSezonKodlariAlinanSiparis { get; set; }
        public string EkleyebilecegiSezonKodlariAlisFaturasi { get; set; }
        public string EkleyebilecegiSezonKodlariAlisIadeTalep { get; set; }
        public string EkleyebilecegiSezonKodlariAlisIrsaliyesi { get; set; }
        public string EkleyebilecegiSezonKodlariDepolarArasiNakliye { get; set; }
        public string EkleyebilecegiSezonKodlariDepolarArasiSevk { get; set; }
        public string EkleyebilecegiSezonKodlariDepolarArasiSiparis { get; set; }
        public string EkleyebilecegiSezonKodlariProformaSiparis { get; set; }
        public string EkleyebilecegiSezonKodlariSarfCikisi { get; set; }
        public string EkleyebilecegiSezonKodlariSatinAlmaTalep { get; set; }
        public string EkleyebilecegiSezonKodlariSatisFaturasi { get; set; }
        public string EkleyebilecegiSezonKodlariSatisIadeTalep { get; set; }
        public string EkleyebilecegiSezonKodlariSatisIrsaliyesi { get; set; }
        public string EkleyebilecegiSezonKodlariStokEtiketBasimi { get; set; }
        public string EkleyebilecegiSezonKodlariVerilenSiparis { get; set; }
        public string EkleyebilecegiSezonKodlariVerilenTeklif { get; set; }
        public string EkleyebilecegiUreticilerAlinanSiparis { get; set; }
        public string EkleyebilecegiUreticilerAlisFaturasi { get; set; }
        public string EkleyebilecegiUreticilerAlisIadeTalep { get; set; }
        public string EkleyebilecegiUreticilerAlisIrsaliyesi { get; set; }
        public string EkleyebilecegiUreticilerDepolarArasiNakliye { get; set; }
        public string EkleyebilecegiUreticilerDepolarArasiSevk { get; set; }
        public string EkleyebilecegiUreticilerDepolarArasiSiparis { get; set; }
        public string EkleyebilecegiUreticilerProformaSiparis { get; set; }
        public string EkleyebilecegiUreticilerSarfCikisi { get; set; }
        public string EkleyebilecegiUreticilerSatinAlmaTalep { get; set; }
        public string EkleyebilecegiUreticilerSatisFaturasi { get; set; }
        public string EkleyebilecegiUreticilerSatisIadeTalep { get; set; }
        public string EkleyebilecegiUreticilerSatisIrsaliyesi { get; set; }
        public string EkleyebilecegiUreticilerStokEtiketBasimi { get; set; }
        public string EkleyebilecegiUreticilerVerilenSiparis { get; set; }
        public string EkleyebilecegiUreticilerVerilenTeklif { get; set; }
        /// <summary>
        /// Starts false like every other bool here, so it has no effect until it is set.
        /// </summary>
        public bool EvrakGirisiBarkodOkuyucuZorunlu { get; set; }
        /// <summary>
        /// Each FirmaDegisince setting has one bool switch and four slots with the suffixes 0 to 3.
        /// The slots match FirmaDegisinceFirmaNo0 to FirmaDegisinceFirmaNo3 by suffix only; nothing
        /// in this class ties them together or checks that the four company numbers differ.
        /// </summary>
        public bool FirmaDegisinceDepoDegistir { get; set; }
        /// <summary>
        /// Each slot holds a new default Depo from the constructor rather than null, so code
        /// reading it gets an object even when the switch is false and no warehouse was filled in.
        /// </summary>
        public Depo FirmaDegisinceDepoDegistirFirmaNo0 { get; set; }
        public Depo FirmaDegisinceDepoDegistirFirmaNo1 { get; set; }
        public Depo FirmaDegisinceDepoDegistirFirmaNo2 { get; set; }
        public Depo FirmaDegisinceDepoDegistirFirmaNo3 { get; set; }
        /// <summary>
        /// The switch and its four slots are independent members. The constructor fills the slots
        /// whatever the switch says, so a false switch does not mean the slots are empty, and a
        /// non-empty slot does not mean the switch is on.
        /// </summary>
        public bool FirmaDegisinceEvrakSeriDegistir { get; set; }
        /// <summary>
        /// The series slots start as empty strings, not null.
        /// </summary>
        public string FirmaDegisinceEvrakSeriDegistirFirmaNo0 { get; set; }
        public string FirmaDegisinceEvrakSeriDegistirFirmaNo1 { get; set; }
        public string FirmaDegisinceEvrakSeriDegistirFirmaNo2 { get; set; }
        public string FirmaDegisinceEvrakSeriDegistirFirmaNo3 { get; set; }
        /// <summary>
        /// The four company numbers start at 0, so until they are filled in, all four slots carry
        /// the same company number, 0.
        /// </summary>
        public int FirmaDegisinceFirmaNo0 { get; set; }
        public int FirmaDegisinceFirmaNo1 { get; set; }
        public int FirmaDegisinceFirmaNo2 { get; set; }
        public int FirmaDegisinceFirmaNo3 { get; set; }
        /// <summary>
        /// The project, responsibility-centre and branch settings follow the same pattern as the
        /// warehouse: a bool switch, then four object slots matched to the company numbers by
        /// suffix.
        /// </summary>
        public bool FirmaDegisinceProjeKoduDegistir { get; set; }
        public Proje FirmaDegisinceProjeKoduDegistirFirmaNo0 { get; set; }
        public Proje FirmaDegisinceProjeKoduDegistirFirmaNo1 { get; set; }
        public Proje FirmaDegisinceProjeKoduDegistirFirmaNo2 { get; set; }
        public Proje FirmaDegisinceProjeKoduDegistirFirmaNo3 { get; set; }
        public bool FirmaDegisinceSorumlulukMerkeziDegistir { get; set; }
        public SorumlulukMerkezi FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo0 { get; set; }
        public SorumlulukMerkezi FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo1 { get; set; }
        public SorumlulukMerkezi FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo2 { get; set; }
        public SorumlulukMerkezi FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo3 { get; set; }
        public bool FirmaDegisinceSubeDegistir { get; set; }
        public Sube FirmaDegisinceSubeDegistirFirmaNo0 { get; set; }
        public Sube FirmaDegisinceSubeDegistirFirmaNo1 { get; set; }
        public Sube FirmaDegisinceSubeDegistirFirmaNo2 { get; set; }
        public Sube FirmaDegisinceSubeDegistirFirmaNo3 { get; set; }
        /// <summary>
        /// The Gorme flags all start false, so right after construction no field is hidden. Each
        /// flag covers one header field and is independent of the others.
        /// </summary>
        public bool GormeAciklama1 { get; set; }
        public bool GormeAciklama10 { get; set; }
        public bool GormeAciklama2 { get; set; }
        public bool GormeAciklama3 { get; set; }
        public bool GormeAciklama4 { get; set; }
        public bool GormeAciklama5 { get; set; }
        public bool GormeAciklama6 { get; set; }
        public bool GormeAciklama7 { get; set; }
        public bool GormeAciklama8 { get; set; }
        public bool GormeAciklama9 { get; set; }
        public bool GormeBelgeNo { get; set; }
        public bool GormeBelgeTarihi { get; set; }
        public bool GormeCariAdres { get; set; }
        public bool GormeCariKodu { get; set; }
        public bool GormeDovizCinsi { get; set; }
        public bool GormeEvrakSeri { get; set; }
        public bool GormeEvrakSira { get; set; }
        public bool GormeFirmaNo { get; set; }
        public bool GormeFiyatListesi { get; set; }
        public bool GormeHedefDepo { get; set; }
        public bool GormeKapamaHesapKodu { get; set; }
        public bool GormeKapamaSekli { get; set; }
        public bool GormeKaynakDepo { get; set; }
        public bool GormeKur { get; set; }
        public bool GormeNakliyeDepo { get; set; }
        public bool GormeNormalIade { get; set; }
        public bool GormeOdemePlani { get; set; }
        public bool GormeProje { get; set; }
        public bool GormeSiparisTeslimTuru { get; set; }
        public bool GormeSorumlulukMerkezi { get; set; }
        public bool GormeSubeNo { get; set; }
        public bool GormeTarih { get; set; }
        public bool GormeTeslimTarihi { get; set; }
        public bool GormeTicaretTuru { get; set; }
        /// <summary>
        /// Not set in the constructor, so it starts at the enum member whose underlying value is 0.
        /// The same holds for sepet_siralama_secenegi.
        /// </summary>
        public enum_evrak_karsilama_siralama_secenekleri karsilama_siralama_secenegi { get; set; }
        public EvrakKoliEtiketiParametreleri KoliEtiketi { get; set; }
        /// <summary>
        /// Starts at 0 and is not range-checked here; what a value of 0 means for the row limit is
        /// decided by the code that reads it.
        /// </summary>
        public int MaksimumSatirSayisi { get; set; }
        public bool Miktar2Arttir { get; set; }
        public enum_evrak_sepet_siralama_secenekleri sepet_siralama_secenegi { get; set; }
        public bool SiparisCagrilabilir_fl { get; set; }
        /// <summary>
        /// A double starting at 0.0. This class enforces no bounds on it, so negative or very large
        /// values pass through unchanged.
        /// </summary>
        public double SiparisFazlaKarsilamaYuzdesi { get; set; }
        /// <summary>
        /// Created empty in the constructor, so a document with no tax definitions loaded yields an
        /// empty list to iterate rather than null.
        /// </summary>
        public List<VergiTanimi> vergitanimlari { get; set; }

        /// <summary>
        /// Sets values in three groups: the 96 Ekleyebilecegi strings, then the four-slot
        /// FirmaDegisince objects and strings, then the nested label settings and the tax list.
        /// Their order does not matter, because no assignment reads another member.
        /// </summary>
        public EvrakParametreleri()
        {
            // A fresh instance for each document, so changing CekiListesi.Olustur on one document
            // does not affect another document built by this constructor.
            CekiListesi = new EvrakCekiListesiParametreleri();
            // Empty strings rather than null, so string calls such as Split or Contains on these
            // members do not throw before the object is filled.
            EkleyebilecegiAnaGruplarAlinanSiparis = "";
            EkleyebilecegiAnaGruplarAlisFaturasi = "";
            EkleyebilecegiAnaGruplarAlisIadeTalep = "";
            EkleyebilecegiAnaGruplarAlisIrsaliyesi = "";
            EkleyebilecegiAnaGruplarDepolarArasiNakliye = "";
            EkleyebilecegiAnaGruplarDepolarArasiSevk = "";
            EkleyebilecegiAnaGruplarDepolarArasiSiparis = "";
            EkleyebilecegiAnaGruplarProformaSiparis = "";
            EkleyebilecegiAnaGruplarSarfCikisi = "";
            EkleyebilecegiAnaGruplarSatinAlmaTalep = "";
            EkleyebilecegiAnaGruplarSatisFaturasi = "";
            EkleyebilecegiAnaGruplarSatisIadeTalep = "";
            EkleyebilecegiAnaGruplarSatisIrsaliyesi = "";
            EkleyebilecegiAnaGruplarStokEtiketBasimi = "";
            EkleyebilecegiAnaGruplarVerilenSiparis = "";
            EkleyebilecegiAnaGruplarVerilenTeklif = "";
            EkleyebilecegiKategorilerAlinanSiparis = "";
            EkleyebilecegiKategorilerAlisFaturasi = "";
            EkleyebilecegiKategorilerAlisIadeTalep = "";
            EkleyebilecegiKategorilerAlisIrsaliyesi = "";
            EkleyebilecegiKategorilerDepolarArasiNakliye = "";
            EkleyebilecegiKategorilerDepolarArasiSevk = "";
            EkleyebilecegiKategorilerDepolarArasiSiparis = "";
            EkleyebilecegiKategorilerProformaSiparis = "";
            EkleyebilecegiKategorilerSarfCikisi = "";
            EkleyebilecegiKategorilerSatinAlmaTalep = "";
            EkleyebilecegiKategorilerSatisFaturasi = "";
            EkleyebilecegiKategorilerSatisIadeTalep = "";
            EkleyebilecegiKategorilerSatisIrsaliyesi = "";
            EkleyebilecegiKategorilerStokEtiketBasimi = "";
            EkleyebilecegiKategorilerVerilenSiparis = "";
            EkleyebilecegiKategorilerVerilenTeklif = "";
            EkleyebilecegiMarkalarAlinanSiparis = "";
            EkleyebilecegiMarkalarAlisFaturasi = "";
            EkleyebilecegiMarkalarAlisIadeTalep = "";
            EkleyebilecegiMarkalarAlisIrsaliyesi = "";
            EkleyebilecegiMarkalarDepolarArasiNakliye = "";
            EkleyebilecegiMarkalarDepolarArasiSevk = "";
            EkleyebilecegiMarkalarDepolarArasiSiparis = "";
            EkleyebilecegiMarkalarProformaSiparis = "";
            EkleyebilecegiMarkalarSarfCikisi = "";
            EkleyebilecegiMarkalarSatinAlmaTalep = "";
            EkleyebilecegiMarkalarSatisFaturasi = "";
            EkleyebilecegiMarkalarSatisIadeTalep = "";
            EkleyebilecegiMarkalarSatisIrsaliyesi = "";
            EkleyebilecegiMarkalarStokEtiketBasimi = "";
            EkleyebilecegiMarkalarVerilenSiparis = "";
            EkleyebilecegiMarkalarVerilenTeklif = "";
            EkleyebilecegiReyonlarAlinanSiparis = "";
            EkleyebilecegiReyonlarAlisFaturasi = "";
            EkleyebilecegiReyonlarAlisIadeTalep = "";
            EkleyebilecegiReyonlarAlisIrsaliyesi = "";
            EkleyebilecegiReyonlarDepolarArasiNakliye = "";
            EkleyebilecegiReyonlarDepolarArasiSevk = "";
            EkleyebilecegiReyonlarDepolarArasiSiparis = "";
            EkleyebilecegiReyonlarProformaSiparis = "";
            EkleyebilecegiReyonlarSarfCikisi = "";
            EkleyebilecegiReyonlarSatinAlmaTalep = "";
            EkleyebilecegiReyonlarSatisFaturasi = "";
            EkleyebilecegiReyonlarSatisIadeTalep = "";
            EkleyebilecegiReyonlarSatisIrsaliyesi = "";
            EkleyebilecegiReyonlarStokEtiketBasimi = "";
            EkleyebilecegiReyonlarVerilenSiparis = "";
            EkleyebilecegiReyonlarVerilenTeklif = "";
            EkleyebilecegiSezonKodlariAlinanSiparis = "";
            EkleyebilecegiSezonKodlariAlisFaturasi = "";
            EkleyebilecegiSezonKodlariAlisIadeTalep = "";
            EkleyebilecegiSezonKodlariAlisIrsaliyesi = "";
            EkleyebilecegiSezonKodlariDepolarArasiNakliye = "";
            EkleyebilecegiSezonKodlariDepolarArasiSevk = "";
            EkleyebilecegiSezonKodlariDepolarArasiSiparis = "";
            EkleyebilecegiSezonKodlariProformaSiparis = "";
            EkleyebilecegiSezonKodlariSarfCikisi = "";
            EkleyebilecegiSezonKodlariSatinAlmaTalep = "";
            EkleyebilecegiSezonKodlariSatisFaturasi = "";
            EkleyebilecegiSezonKodlariSatisIadeTalep = "";
            EkleyebilecegiSezonKodlariSatisIrsaliyesi = "";
            EkleyebilecegiSezonKodlariStokEtiketBasimi = "";
            EkleyebilecegiSezonKodlariVerilenSiparis = "";
            EkleyebilecegiSezonKodlariVerilenTeklif = "";
            EkleyebilecegiUreticilerAlinanSiparis = "";
            EkleyebilecegiUreticilerAlisFaturasi = "";
            EkleyebilecegiUreticilerAlisIadeTalep = "";
            EkleyebilecegiUreticilerAlisIrsaliyesi = "";
            EkleyebilecegiUreticilerDepolarArasiNakliye = "";
            EkleyebilecegiUreticilerDepolarArasiSevk = "";
            EkleyebilecegiUreticilerDepolarArasiSiparis = "";
            EkleyebilecegiUreticilerProformaSiparis = "";
            EkleyebilecegiUreticilerSarfCikisi = "";
            EkleyebilecegiUreticilerSatinAlmaTalep = "";
            EkleyebilecegiUreticilerSatisFaturasi = "";
            EkleyebilecegiUreticilerSatisIadeTalep = "";
            EkleyebilecegiUreticilerSatisIrsaliyesi = "";
            EkleyebilecegiUreticilerStokEtiketBasimi = "";
            EkleyebilecegiUreticilerVerilenSiparis = "";
            EkleyebilecegiUreticilerVerilenTeklif = "";
            // Creates new default objects in all sixteen slots, four each of Depo, Proje,
            // SorumlulukMerkezi and Sube. Their own fields hold whatever those classes'
            // constructors give.
            FirmaDegisinceDepoDegistirFirmaNo0 = new Depo();
            FirmaDegisinceDepoDegistirFirmaNo1 = new Depo();
            FirmaDegisinceDepoDegistirFirmaNo2 = new Depo();
            FirmaDegisinceDepoDegistirFirmaNo3 = new Depo();
            FirmaDegisinceEvrakSeriDegistirFirmaNo0 = "";
            FirmaDegisinceEvrakSeriDegistirFirmaNo1 = "";
            FirmaDegisinceEvrakSeriDegistirFirmaNo2 = "";
            FirmaDegisinceEvrakSeriDegistirFirmaNo3 = "";
            FirmaDegisinceProjeKoduDegistirFirmaNo0 = new Proje();
            FirmaDegisinceProjeKoduDegistirFirmaNo1 = new Proje();
            FirmaDegisinceProjeKoduDegistirFirmaNo2 = new Proje();
            FirmaDegisinceProjeKoduDegistirFirmaNo3 = new Proje();
            FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo0 = new SorumlulukMerkezi();
            FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo1 = new SorumlulukMerkezi();
            FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo2 = new SorumlulukMerkezi();
            FirmaDegisinceSorumlulukMerkeziDegistirFirmaNo3 = new SorumlulukMerkezi();
            FirmaDegisinceSubeDegistirFirmaNo0 = new Sube();
            FirmaDegisinceSubeDegistirFirmaNo1 = new Sube();
            FirmaDegisinceSubeDegistirFirmaNo2 = new Sube();
            FirmaDegisinceSubeDegistirFirmaNo3 = new Sube();
            // Its constructor sets Sayac to 1 and every label string to empty, so the label
            // settings can be used as soon as this object is built.
            KoliEtiketi = new EvrakKoliEtiketiParametreleri();
            // A separate list for each instance, so adding a tax definition to one document's list
            // leaves the lists of other documents unchanged.
            vergitanimlari = new List<VergiTanimi>();
        }
    }
}
