using System.Collections.Generic;

namespace Fenvelia.Mikro.Dovizler
{
    /// <summary>
    /// Tum doviz cinsi tanimlari
    /// </summary>
    public class DovizCinsiTanimlari
    {
        public List<DovizCinsiTanimi> _doviz_cinsi_tanimlari { get; set; }

        public DovizCinsiTanimlari()
        {
            _doviz_cinsi_tanimlari = new List<DovizCinsiTanimi>();
        }

        /// <summary>
        /// Kur_No'su verilen tanim; yoksa bos bir tanim doner (sembol ve ad bos), boylece cagiranlar null kontrolu yapmaz.
        /// </summary>
        public DovizCinsiTanimi GetDovizCinsiTanimi(int kur_no)
        {
            foreach (DovizCinsiTanimi tanim in _doviz_cinsi_tanimlari)
            {
                if (tanim.Kur_No == kur_no) return tanim;
            }
            return new DovizCinsiTanimi() { Kur_No = kur_no };
        }
    }
}
