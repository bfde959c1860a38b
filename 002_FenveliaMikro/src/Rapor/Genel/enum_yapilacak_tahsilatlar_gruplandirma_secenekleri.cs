namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Row groupings of the collections-due report, in the order of RaporHelper.GetTahsilatGruplamaSecenekleriList.
    /// Ay and Gun group by due date.
    /// </summary>
    public enum enum_yapilacak_tahsilatlar_gruplandirma_secenekleri
    {
        Cari, Ay, Gun, Temsilci, CariBolge, CariGrup, FirmaNo, Sube, DovizCinsi, SorumlulukMerkezi, Proje,
        cari = Cari, temsilci = Temsilci, cari_grup = CariGrup, cari_bolge = CariBolge, proje = Proje, sorumluluk_merkezi = SorumlulukMerkezi,
        sube = Sube, firma = FirmaNo, doviz_cinsi = DovizCinsi, vade_aylik_gruplandir = Ay, vade_gunluk_gruplandir = Gun
    }
}
