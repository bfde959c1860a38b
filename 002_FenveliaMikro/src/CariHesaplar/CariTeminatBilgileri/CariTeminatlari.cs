using System.Collections.Generic;

namespace Fenvelia.Mikro.CariHesaplar.CariTeminatBilgileri
{
    /// <summary>
    /// Bir carinin teminat tutarlari, teminat tipine gore toplanmis
    /// </summary>
    public class CariTeminatlari
    {
        public string cari_kod { get; set; }

        private Dictionary<enum_cari_teminat_tipleri, double> _tutarlar = new Dictionary<enum_cari_teminat_tipleri, double>();

        public CariTeminatlari()
        {
            cari_kod = "";
        }

        public void TeminatEkle(enum_cari_teminat_tipleri tip, double tutar)
        {
            _tutarlar[tip] = GetTeminatTutari(tip) + tutar;
        }

        /// <summary>
        /// Tipin toplam teminat tutari; tanimsiz tip icin 0
        /// </summary>
        public double GetTeminatTutari(enum_cari_teminat_tipleri tip)
        {
            double tutar;
            return _tutarlar.TryGetValue(tip, out tutar) ? tutar : 0;
        }

        /// <summary>
        /// Tum tiplerin toplami (tanimli kredi tutari)
        /// </summary>
        public double GetToplamTeminat()
        {
            double toplam = 0;
            foreach (double tutar in _tutarlar.Values) toplam += tutar;
            return toplam;
        }
    }
}
