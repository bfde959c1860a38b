using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.StokHareket;

namespace Fenvelia.Mikro.Fatura
{
    /// <summary>
    /// Asks the company's service (GetFaturaStokHareketleri) for the stock lines of one invoice.
    /// Runs synchronously, so the event fires before Baslat returns; attach the handler first.
    /// </summary>
    public class GetFaturaStokHareketleriTask
    {
        public delegate void GetEvrakTaskBittiHandler(object sender, string Hata, List<STOK_HAREKETLERI> liste);
        public event GetEvrakTaskBittiHandler OnGetFaturaStokHareketleriTaskBitti;

        public void Baslat(GetFaturaStokHareketleriSettings settings)
        {
            string hata = "";
            List<STOK_HAREKETLERI> liste = EvrakServisIstemcisi.Gonder<List<STOK_HAREKETLERI>>("GetFaturaStokHareketleri", settings, out hata);
            OnGetFaturaStokHareketleriTaskBitti(this, hata, liste ?? new List<STOK_HAREKETLERI>());
        }
    }
}
