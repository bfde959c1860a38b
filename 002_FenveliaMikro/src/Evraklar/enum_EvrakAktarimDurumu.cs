namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Hepsi is 0, so an unset status filter means all records. The numbers are stored
    /// (OFFLINE_EVRAKLAR_V2.AktarimDurumu, Evrak's byte record): new states are appended.
    /// </summary>
    public enum enum_EvrakAktarimDurumu
    {
        Hepsi, Beklemede, Aktarilacak, Aktarildi, Hatali, Islemde,
        /// <summary>
        /// States the document pages name that none of the above is (6 onwards).
        /// </summary>
        OTOMATIK_AKTARILACAK,
        SiparisDevamiOlarakAktarildi,
        SUNUCUYA_HAVALE_ILGILENILMEDI,
        // EvrakGirisiKayit.YazdirmaEkran and .Promosyon (Mikro): the save picker's "closed" (to be sent) and
        // "waiting" states, and the failed transfer
        Kapatildi = Aktarilacak,
        Bekliyor = Beklemede,
        BEKLIYOR = Beklemede,
        AKTARILACAK = Aktarilacak,
        AktariyorHataAlindi = Hatali,
        TUMU = Hepsi,
        // AnaSayfa.YeniEvrak: a new document not marked for sending stays on the device
        MobilCihazdaOlusturuldu = Beklemede,
        // EvrakGirisiKayit.MuhurYazdir, KayitHikayesi and KayitHikayesiCell; KayitHikayesi
        // lists every record of the last two weeks, whatever its state (Yeni)
        AKTARILDI = Aktarildi,
        Aktarilmis = Aktarildi,
        SUNUCUYA_HAVALE_EDILDI = Aktarildi,
        AKTARIM_BEKLIYOR = Beklemede,
        HATA = Hatali,
        Yeni = Hepsi
    };
}
