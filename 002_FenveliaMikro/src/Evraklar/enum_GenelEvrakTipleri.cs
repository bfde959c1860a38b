namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Values are implicit from Tanimsiz 0 to GidenHavale 12.
    /// </summary>
    public enum enum_GenelEvrakTipleri
    {
        Tanimsiz, 
        SatisFaturasi, 
        SatisIrsaliyesi, 
        AlisFaturasi, 
        AlisIrsaliyesi, 
        AlinanSiparis, 
        Tahsilat, 
        SayimSonuclariGirisFisi, 
        DepolarArasiSevk,
        DepolarArasiSiparis, 
        Masraf, 
        GelenHavale, 
        GidenHavale,
        /// <summary>
        /// Pinned to 14, so 13 is never used. The members after it continue from here, up to
        /// SayimGirisiDepoFisi at 40.
        /// </summary>
        TahsildekiCekOdemeBordrosu=14, 
        KonsinyeIrsaliyesi, 
        KonsinyedenIadeIrsaliyesi, 
        TahsileCekCikisBordrosu, 
        BankadanKasayaNakitCekmeMakbuzu, 
        KasadanBankayaNakitYatirmaMakbuzu, 
        TahsileSenetCikisBordrosu, 
        TahsildekiSenetOdemeBordrosu, 
        VerilenFirmaCekiOdemeBordrosu, 
        VerilenFirmaSenediOdemeBordrosu, 
        DepolarArasiNakliyeFisi, 
        DepolarArasiNakliyeOnaylama, 
        BarkodKontrolluFaturaOnaylama, 
        BakimTalep, 
        ProformaSiparis, 
        BankalarArasiVirmanDekontu, 
        VerilenSiparis, 
        StokFiyatEtiketiYazdirma, 
        Tediye, 
        StokEtiketBasimi, 
        SatinAlmaTalep, 
        AlisIadeTalepFisiSatisinIadesi, 
        SatisIadeTalepFisiAlisinIadesi, 
        SarfCikisiDepoFisi, 
        MuhurIleMalKabulu, 
        StokVirmanFisi, 
        /// <summary>
        /// Append new types after this member (40) to keep every stored number unchanged.
        /// </summary>
        SayimGirisiDepoFisi,
        AlisTeklifi,
        SatisTeklifi,
        HarcamaTalebi,
        /// <summary>
        /// The names the main menu (AnaSayfa) passes to AppBase.GetEvrakIsmi. Each names one of
        /// the types above and keeps its number.
        /// </summary>
        muhasebe_siparis_fisi = AlinanSiparis,
        alis_faturasi = AlisFaturasi,
        proforma_siparis = ProformaSiparis,
        satis_faturasi = SatisFaturasi,
        muhasebe_iade_talep_fisi_alis = AlisIadeTalepFisiSatisinIadesi,
        muhasebe_iade_talep_fisi_satis = SatisIadeTalepFisiAlisinIadesi,
        satis_irsaliyesi = SatisIrsaliyesi,
        sarf_cikisi_depo_fisi = SarfCikisiDepoFisi,
        alis_irsaliyesi = AlisIrsaliyesi,
        stok_fiyat_etiketi = StokFiyatEtiketiYazdirma,
        stok_etiket_basimi = StokEtiketBasimi,
        firma_fisi = SatinAlmaTalep,
        satis_siparis_fisi = VerilenSiparis,
        mal_kabul_fisi_muhur = MuhurIleMalKabulu,
        irsaliye_depolararasi_sevk = DepolarArasiSevk,
        virman_depo_fisi = StokVirmanFisi,
        depo_acilis_fisi = SayimGirisiDepoFisi,
        irsaliye_depolararasi_siparis = DepolarArasiSiparis,
        irsaliye_depolararasi_nakliye = DepolarArasiNakliyeFisi,
        irsaliye_depolararasi_nakliye_onaylama = DepolarArasiNakliyeOnaylama,
        barkod_kontrollu_mal_alim_satim_faturasi_onaylama = BarkodKontrolluFaturaOnaylama,
        sayim_sonuclari_giris_fisi = SayimSonuclariGirisFisi,
        firma_kasa_tahsilat_makbuzu = Tahsilat,
        firma_kasa_odeme_makbuzu = Tediye,
        muhasebe_masraf_fisi = Masraf,
        // the names the customer statement (CariDetayiEkstreYeni) gives the kinds of its rows
        Siparis = AlinanSiparis,
        SatisSiparisi = AlinanSiparis,
        AlisSiparit = VerilenSiparis,
        Irsaliye = SatisIrsaliyesi,
        /// <summary>
        /// The name the collection pop-up (TahsilatEkleme) compares a document's type with.
        /// </summary>
        tahsilat = Tahsilat
    }
}
