namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// AcikHesap is 0, so an unset closing method means an open account.
    /// </summary>
    public enum enum_KapamaSekli
    {
        AcikHesap, KasadanKapanacak, BankadanKapanacak, CariPersoneldenKapanacak,
        // EvrakGirisiKayit.YazdirmaEkran and .KayitOncesi (Mikro): no closing, the document stays on the customer's
        // open account
        KapamaIslemiYapilmayacak = AcikHesap,
        KS_KapamakWS = AcikHesap,
        // AnaSayfa.FavoriDetay: a new document's default
        NORMAL_KAPAT = AcikHesap,
        // EvrakGirisiDetay.SeriKapama (Mikro): the sip_kapatma names
        sip_kapatma_Acik = AcikHesap,
        sip_kapatma_Kasa = KasadanKapanacak,
        sip_kapatma_Banka = BankadanKapanacak
    }
}
