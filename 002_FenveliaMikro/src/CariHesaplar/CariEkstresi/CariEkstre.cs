using System;
using Fenvelia.Mikro.CariHesapHareket;

namespace Fenvelia.Mikro.CariHesaplar.CariEkstresi
{
    /// <summary>
    /// Cari ekstre satiri. BaslikMi satirlari yalniz bir grup basligi (BaslikMesaji) tasir;
    /// cha_evrakno_sira -1 olan satir devir satiridir.
    /// </summary>
    public class CariEkstre
    {
        public bool BaslikMi { get; set; }
        public string BaslikMesaji { get; set; }

        public DateTime cha_tarihi { get; set; }
        public string cha_evrakno_seri { get; set; }
        public int cha_evrakno_sira { get; set; }
        public enum_cha_evrak_tip cha_evrak_tip { get; set; }
        public enum_cha_tip cha_tip { get; set; }
        public double cha_meblag { get; set; }
        public DateTime VadeTarihi { get; set; }
        public int DovizCinsi { get; set; }

        /// <summary>
        /// Satirdan sonraki yuruyen bakiye
        /// </summary>
        public double Bakiye { get; set; }

        /// <summary>
        /// Yapilacak tahsilatlar listesinde isaretli mi
        /// </summary>
        public bool SeciliMi { get; set; }

        public CariEkstre()
        {
            BaslikMesaji = "";
            cha_evrakno_seri = "";
        }
    }
}
