using Fenvelia.Mikro.ParametreTanimlari;

namespace Fenvelia.Mikro.Yazdirma
{
    /// <summary>
    /// The settings of one dot-matrix print template (the template name the document type's
    /// Yazdirma...SablonAdi parameter gives): how the lines are grouped and how wide a printed line
    /// is. YaziciAyarlariSqlite reads the stored values over these defaults.
    /// </summary>
    public class YaziciAyarlari
    {
        public string SablonAdi { get; set; }
        public Parametreler genelayarlar { get; set; }

        public YaziciAyarlari(string SablonAdi)
        {
            this.SablonAdi = SablonAdi;
            genelayarlar = new Parametreler
            {
                ParametreListesi =
                {
                    // enum_satir_gruplandirma_secenekleri: 0 prints one line per stock.
                    new Parametre("Yazdirma",SablonAdi,"","",1,"StokGruplandirmaSecenegi","0"),
                    new Parametre("Yazdirma",SablonAdi,"","",2,"SatirGenisligi","40"),
                }
            };
        }
    }
}
