namespace Fenvelia.Mikro.CariHesaplar.CariYetkilileri
{
    /// <summary>
    /// Every value is written out from 0 to 21 in declared order. Reordering lines keeps the
    /// numbers, so a new title must take 22 explicitly.
    /// </summary>
    public enum enum_CariYetkiliUnvan
    {
        YonKurBsk = 0,  //       Yönetim Kurulu Baþkaný
        YonKurUyesi = 1,  //       Yönetim Kurulu Üyesi
        GenelKrd = 2,  //       Genel Kurul
        MaliMus = 3,  //       Mali Müþavir
        HukukMus = 4,  //       Hukuk Müþavir
        Musavir = 5,  //       Müþavir
        GenelSek = 6,  //       Genel Sekreteri
        GenelMud = 7,  //       Genel Müdürü
        SatisMud = 8,  //       Satýþ Müdürü
        PersonelMud = 9,  //       Personel Müdürü
        MuhasebeMud = 10, //       Muhasebe Müdürü
        PazarlamaMud = 11, //       Pazarlama Müdürü
        SatinAlmamud = 12, //       Satýn Alma Müdürü
        TeknikMud = 13, //       Teknik Müdür
        PlanlamaMud = 14, //       Planlama Müdürü
        UretimMud = 15, //       Üretim Müdürü
        Sef = 16, //       Þef
        SatisElmn = 17, //       Satýþ Elemaný
        SatinAlmaElmn = 18, //       Satýn Alma Elemaný
        PazarlamaElmn = 19, //       Pazarlama Elemaný
        Uzman = 20, //       Uzman
        /// <summary>
        /// MudurMvn is 21. Its label is the comment after the closing brace.
        /// </summary>
        MudurMvn = 21
    }// Yönetici Mevkii

}
