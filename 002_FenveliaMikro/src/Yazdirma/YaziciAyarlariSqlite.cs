using Fenvelia.Mikro.ParametreTanimlari;

namespace Fenvelia.Mikro.Yazdirma
{
    public static class YaziciAyarlariSqlite
    {
        /// <summary>
        /// The template's settings: its stored values (program "Yazdirma", the template name as the
        /// user column) over the defaults; the defaults alone for a template with none stored.
        /// </summary>
        public static YaziciAyarlari GetYaziciAyarlari(string sablonadi)
        {
            YaziciAyarlari ayarlar = new YaziciAyarlari(sablonadi ?? "");
            ParametreSqlite.ParametreOku(ayarlar.genelayarlar, "Yazdirma", ayarlar.SablonAdi, "", "");
            return ayarlar;
        }
    }
}
