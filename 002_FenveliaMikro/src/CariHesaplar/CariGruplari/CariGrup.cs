/*
 * Holds one cari group definition; the code and name start empty, so a lookup that finds nothing
 * returns empty strings.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariGruplari
{
    /// <summary>
    /// CARI_HESAP_GRUPLARI - Cari grup tanimi
    /// </summary>
    public class CariGrup
    {
        public string crg_kod { get; set; }
        public string crg_isim { get; set; }

        public CariGrup()
        {
            crg_kod = "";
            crg_isim = "";
        }
    }
}
