namespace Fenvelia.Mikro.CariHesaplar
{
    /// <summary>
    /// Cari listeleme filtresi. 0-6 CariSecimi'nin filtre seceneklerinin kodlaridir.
    /// </summary>
    public enum enum_CariListelemeSecenekleri
    {
        Tum = 0,
        Tumu = Tum,
        AktifBolge = 1,
        AktifGrup = 2,
        Temsilci = 3,
        Rotaya_gore = 4,
        AktifSektor = 5,
        RotayaGoreTemsilciSecimli = 6
    }
}
