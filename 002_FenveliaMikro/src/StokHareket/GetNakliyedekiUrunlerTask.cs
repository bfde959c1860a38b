using System;
using System.Collections.Generic;

namespace Fenvelia.Mikro.StokHareket
{
    /// <summary>
    /// Asks the company's service (GetNakliyedekiUrunler) for the stock movements in transit from the transport warehouse to the target warehouse.
    /// Runs synchronously, so the event fires before Baslat returns; attach the handler first.
    /// </summary>
    public class GetNakliyedekiUrunlerTask
    {
        public delegate void GetNakliyedekiUrunlerBittiHandler(object sender, List<STOK_HAREKETLERI> StokHareketleri, string Cevap);
        public event GetNakliyedekiUrunlerBittiHandler OnGetNakliyedekiUrunlerBitti;

        public void Baslat(int NakliyeDepo, int HedefDepo)
        {
            string hata = "";
            List<STOK_HAREKETLERI> liste = Evraklar.EvrakServisIstemcisi.Gonder<List<STOK_HAREKETLERI>>("GetNakliyedekiUrunler", new { NakliyeDepo, HedefDepo }, out hata);
            OnGetNakliyedekiUrunlerBitti(this, liste ?? new List<STOK_HAREKETLERI>(), hata);
        }
    }
}
