/*
 * Holds one row of the customer (cari) selection list. GetCariListItems fills the code, titles,
 * types and three currency codes. The balance, lock and e-invoice values are separate properties,
 * each paired with a ...Bulundu flag.
 */
namespace Fenvelia.Mikro.CariHesaplar
{
    /// <summary>
    /// Cari secimi listesinin satiri. ...Bulundu alanlari, hucre degeri bir kez hesapladiginda true olur.
    /// </summary>
    public class CariListItem
    {
        public string cari_kod { get; set; }
        public string cari_unvan1 { get; set; }
        public string cari_unvan2 { get; set; }
        public enum_cari_tipi cari_tipi { get; set; }
        public enum_cari_hareket_tipi cari_hareket_tipi { get; set; }
        /// <summary>
        /// GetCariListItems fills these three from cari_doviz_cinsi, cari_doviz_cinsi1 and
        /// cari_doviz_cinsi2, in that order.
        /// </summary>
        public int cari_doviz_cinsi0 { get; set; }
        public int cari_doviz_cinsi1 { get; set; }
        public int cari_doviz_cinsi2 { get; set; }

        public double Bakiye_Grup0 { get; set; }
        public double Bakiye_Grup1 { get; set; }
        public double Bakiye_Grup2 { get; set; }
        public bool BakiyeBulundu { get; set; }
        public bool KilitliMi { get; set; }
        public bool KilitliMiBulundu { get; set; }
        public bool EFaturaCarisiMi { get; set; }
        public bool EFaturaCarisiMiBulundu { get; set; }

        /// <summary>
        /// Only the strings are initialised, to "" rather than null; enums, numbers and flags keep
        /// their zero/false defaults.
        /// </summary>
        public CariListItem()
        {
            cari_kod = "";
            cari_unvan1 = "";
            cari_unvan2 = "";
        }
    }
}
