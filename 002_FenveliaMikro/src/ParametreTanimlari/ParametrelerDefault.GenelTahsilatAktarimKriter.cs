/*
 * Builds the default parameter set for one named transfer criterion, once for the "GenelAktarim"
 * module and once for the "TahsilatAktarim" module. Each factory returns a new Parametreler
 * holding seven Parametre entries numbered 1 to 7. The three conjunction fields default to "0" and
 * the other four fields to empty strings.
 */
namespace Fenvelia.Mikro.ParametreTanimlari
{
    public static partial class ParametrelerDefault
    {
        #region Genel
        /// <summary>
        /// KriterAdi becomes the name of every entry, and nothing here checks it for null or empty.
        /// </summary>
        public static Parametreler GenelAktarimKriter(string KriterAdi)
        {
            // A new object and new entries are built on each call, so changing one returned set
            // leaves the others untouched.
            return new Parametreler
            {
                ParametreListesi = {
                        //Aktarım modülü, Ana düğüm/grup, Kriter,ismi,satır,Alan Adı , varsayılan kriter
                        new Parametre("GenelAktarim","","Kriter",KriterAdi,1,"kriter_adi",""),
                        new Parametre("GenelAktarim","","Kriter",KriterAdi,2,"arama_alan1_baglac","0"),
                        new Parametre("GenelAktarim","","Kriter",KriterAdi,3,"arama_alan1",""),
                        new Parametre("GenelAktarim","","Kriter",KriterAdi,4,"arama_alan1_alan2_baglac","0"),
                        new Parametre("GenelAktarim","","Kriter",KriterAdi,5,"arama_alan2_baglac","0"),
                        new Parametre("GenelAktarim","","Kriter",KriterAdi,6,"arama_alan2",""),
                        new Parametre("GenelAktarim","","Kriter",KriterAdi,7,"degistirilecek_alanlar","")
                    }
            };
        }



        #endregion

        #region Tahsilat
        /// <summary>
        /// The rows match GenelAktarimKriter one for one and differ only in the module string, so a
        /// row changed in one list has no counterpart until the other is edited too.
        /// </summary>
        public static Parametreler TahsilatAktarimKriter(string KriterAdi)
        {
            return new Parametreler
            {
                ParametreListesi = {
                        //Aktarım modülü, Ana düğüm/grup, Kriter,ismi,satır,Alan Adı , varsayılan kriter
                        new Parametre("TahsilatAktarim","","Kriter",KriterAdi,1,"kriter_adi",""),
                        new Parametre("TahsilatAktarim","","Kriter",KriterAdi,2,"arama_alan1_baglac","0"),
                        new Parametre("TahsilatAktarim","","Kriter",KriterAdi,3,"arama_alan1",""),
                        new Parametre("TahsilatAktarim","","Kriter",KriterAdi,4,"arama_alan1_alan2_baglac","0"),
                        new Parametre("TahsilatAktarim","","Kriter",KriterAdi,5,"arama_alan2_baglac","0"),
                        new Parametre("TahsilatAktarim","","Kriter",KriterAdi,6,"arama_alan2",""),
                        new Parametre("TahsilatAktarim","","Kriter",KriterAdi,7,"degistirilecek_alanlar","")
                    }
            };
        }



        #endregion
    }
}
