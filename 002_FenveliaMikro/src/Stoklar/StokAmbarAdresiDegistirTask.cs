using System;
using Fenvelia.Mikro.Evraklar;

namespace Fenvelia.Mikro.Stoklar
{
    /// <summary>
    /// Asks the company's service (StokAmbarAdresiDegistir) to set a stock's warehouse addresses (sto_yer_kod, codes joined by commas);
    /// the answer is the service's message, or a "Hata : " message. Runs synchronously, so the event fires before Baslat returns.
    /// </summary>
    public class StokAmbarAdresiDegistirTask
    {
        public delegate void StokAmbarAdresiDegistirTaskBittiHandler(object sender, string Cevap);
        public event StokAmbarAdresiDegistirTaskBittiHandler OnStokAmbarAdresiDegistirTaskBitti;

        public void Baslat(string sto_kod, string sto_yer_kod)
        {
            string hata = "";
            string cevap = EvrakServisIstemcisi.Gonder<string>("StokAmbarAdresiDegistir", new { sto_kod, sto_yer_kod }, out hata);
            OnStokAmbarAdresiDegistirTaskBitti(this, hata != "" ? hata : cevap ?? "");
        }
    }
}
