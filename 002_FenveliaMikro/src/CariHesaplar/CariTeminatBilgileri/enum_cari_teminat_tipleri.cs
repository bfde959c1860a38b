namespace Fenvelia.Mikro.CariHesaplar.CariTeminatBilgileri
{
    //     Teminat Tipleri
    //     1 - 1) Açýk Taninan Kredi
    //     2 - 2) Banka Teminat Mektubu
    //     3 - 3) Gayrimenkul Ýpoteði
    //     4 - 4) Diðer Teminatlar1
    //     5 - 5) Diðer Teminatlar2
    //     6 - 6) Ortak Kefalet
    //     7 - 7) Þahsi Kefalet
    //     8 - 8) Teminat Senetleri
    //     9 - 9) Diðer Teminatlar3
    //     10 - 10) Diðer Teminatlar4 olarak kullanýlmaktadýr 

    public enum enum_cari_teminat_tipleri 
    {
        /// <summary>
        /// The list starts at 1, so default(enum_cari_teminat_tipleri), which is 0, matches no
        /// named member. An unset field therefore reads as an undefined guarantee type, not as
        /// AcikTaninanKredi.
        /// </summary>
        AcikTaninanKredi = 1,
        BankaTeminatMektubu = 2,
        GayrimenkulIpotegi = 3,
        DigerTeminatlar1 = 4,
        DigerTeminatlar2 = 5,
        OrtakKefalet = 6,
        SahsiKefalet = 7,
        TeminatSenetleri = 8,
        DigerTeminatlar3 = 9,
        /// <summary>
        /// Values are explicit from 1 to 10 and match the numbered list above. A new type should
        /// take 11.
        /// </summary>
        DigerTeminatlar4 = 10,

        // Names the summary page uses for the same kinds
        ACIK_TANINAN_KREDI = AcikTaninanKredi,
        BANKA_TEMINAT_MEKTUBU = BankaTeminatMektubu,
        GAYRIMENKUL_IPOTEGI = GayrimenkulIpotegi,
        DIGER_TEMINATLAR_1 = DigerTeminatlar1,
        DIGER_TEMINATLAR_2 = DigerTeminatlar2,
        ORTAK_KEFALET = OrtakKefalet,
        SAHSI_KEFALET = SahsiKefalet,
        TEMINAT_SENEDI = TeminatSenetleri,
        DIGER_TEMINATLAR_3 = DigerTeminatlar3,
        DIGER_TEMINATLAR_4 = DigerTeminatlar4
    }
}
