/*
 * Builds default parameter sets for four reports, with one static factory per report. Each factory
 * returns a new Parametreler whose list holds two Parametre entries. Both entries take the
 * method's own name as the first argument, the caller's RaporKodu, two empty strings, and the
 * numbers 1 and 2. The first entry is a RaporAdi entry carrying a Turkish title, and the second is
 * a RaporJson entry whose value starts empty.
 */
namespace Fenvelia.Mikro.ParametreTanimlari
{
    public static partial class ParametrelerDefault
    {
        /// <summary>
        /// RaporKodu is passed through unchanged and is not checked for null or empty here.
        /// </summary>
        public static Parametreler MobilRaporStokSatis(string RaporKodu)
        {
            // The collection initializer adds to the ParametreListesi already held by Parametreler
            // rather than assigning a new list, so that property must be non-null after
            // construction.
            return new Parametreler
            {
                ParametreListesi =
                {
                    new Parametre("MobilRaporStokSatis",RaporKodu,"","",1,"RaporAdi","Stok Satış Raporu"),
                    new Parametre("MobilRaporStokSatis",RaporKodu,"","",2,"RaporJson",""),
                }
            };
        }
        /// <summary>
        /// Same shape as the sales set, keyed by MobilRaporStokEnvanter.
        /// </summary>
        public static Parametreler MobilRaporStokEnvanter(string RaporKodu)
        {
            return new Parametreler
            {
                ParametreListesi =
                {
                    new Parametre("MobilRaporStokEnvanter",RaporKodu,"","",1,"RaporAdi","Stok Envanter Raporu"),
                    new Parametre("MobilRaporStokEnvanter",RaporKodu,"","",2,"RaporJson",""),
                }
            };
        }
        /// <summary>
        /// Same shape, keyed by MobilRaporStokSiparis.
        /// </summary>
        public static Parametreler MobilRaporStokSiparis(string RaporKodu)
        {
            return new Parametreler
            {
                ParametreListesi =
                {
                    new Parametre("MobilRaporStokSiparis",RaporKodu,"","",1,"RaporAdi","Stok Sipariş Raporu"),
                    new Parametre("MobilRaporStokSiparis",RaporKodu,"","",2,"RaporJson",""),
                }
            };
        }
        /// <summary>
        /// Same shape, keyed by MobilRaporYapilacakTahsilatlar.
        /// </summary>
        public static Parametreler MobilRaporYapilacakTahsilatlar(string RaporKodu)
        {
            return new Parametreler
            {
                ParametreListesi =
                {
                    new Parametre("MobilRaporYapilacakTahsilatlar",RaporKodu,"","",1,"RaporAdi","Yapılacak Tahsilatlar Raporu"),
                    new Parametre("MobilRaporYapilacakTahsilatlar",RaporKodu,"","",2,"RaporJson",""),
                }
            };
        }
    }
}
