namespace Fenvelia.Mikro.Enumler
{
    /// <summary>
    /// Implicit values 0, 1 and 2 match the comment that follows. Keep this order.
    /// </summary>
    public enum enum_Cari_Personel_Tip { SaticiEleman, SatinAlmaci, DigerEleman }; //    0: Satýcý Eleman 1: Satýn Almacý 2: Diger Eleman 
}
