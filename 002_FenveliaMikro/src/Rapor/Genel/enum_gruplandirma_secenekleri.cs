namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Row groupings of the sales and order reports, in the order of
    /// RaporHelper.GetSatisSiparisGruplamaSecenekleriList; Depo is the last one (the report pages
    /// offer 0 to Depo). The other names are the same groupings as some pages spell them.
    /// </summary>
    public enum enum_gruplandirma_secenekleri
    {
        Stok, Cari, Temsilci, Ay, Gun, Proje, SorumlulukMerkezi, StokAnaGrubu, StokUreticisi, StokMarkasi, StokReyonu, StokKategorisi, CariBolgesi, CariGrubu, Depo,
        StokAnagrubu = StokAnaGrubu, StokUretici = StokUreticisi, StokMarka = StokMarkasi, StokReyon = StokReyonu, StokKategori = StokKategorisi,
        CariBolge = CariBolgesi, CariGrup = CariGrubu, Aylik = Ay, Gunluk = Gun,
        Stok_Ana_Gruplari = StokAnaGrubu, Stok_Ureticileri = StokUreticisi, Stok_Markalari = StokMarkasi, Stok_Reyonlari = StokReyonu, Stok_Kategorileri = StokKategorisi,
        Cari_Bolgeleri = CariBolgesi, Cari_Gruplari = CariGrubu, Proje_Kodu = Proje, Sorumluluk_Merkezi = SorumlulukMerkezi, Varsayilan_Depo_Kodu = Depo
    }
}
