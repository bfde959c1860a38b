namespace Fenvelia.Mikro.Enumler
{
    // Derecelendirmeler
    //       1- 0) Derecelendirilmemis 1) Çok Kotu 2) Kotu 3) Normal 4) Iyi 5) Çok Iyi

    public enum enum_Derecelendirme { Derecelendirilmemis, CokKotu, Kotu, Normal, Iyi, CokIyi };
   
}
