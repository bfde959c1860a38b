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
        SayimGirisiDepoFisi
    }
}
