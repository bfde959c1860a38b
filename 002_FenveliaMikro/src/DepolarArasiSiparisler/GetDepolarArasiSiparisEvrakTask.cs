using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Evraklar;

namespace Fenvelia.Mikro.DepolarArasiSiparisler
{
    /// <summary>
    /// Fetches one warehouse order document from the company's service (GetDepolarArasiSiparisSatirlari: its lines) and builds it as an Evrak; after a failure the Evrak is empty.
    /// Runs synchronously, so the event fires before Baslat returns; attach the handler first.
    /// </summary>
    public class GetDepolarArasiSiparisEvrakTask
    {
        public delegate void GetDepolarArasiSiparisEvrakTaskBittiHandler(object sender, string Cevap, Evrak evrak);
        public event GetDepolarArasiSiparisEvrakTaskBittiHandler OnGetDepolarArasiSiparisEvrakTaskBitti;

        public void Baslat(string EvrakSeri, int EvrakSira)
        {
            string hata = "";
            List<DEPOLAR_ARASI_SIPARISLER> satirlar = EvrakServisIstemcisi.Gonder<List<DEPOLAR_ARASI_SIPARISLER>>("GetDepolarArasiSiparisSatirlari", new { EvrakSeri, EvrakSira }, out hata);
            Evrak evrak = new Evrak();
            evrak.evraktipi = enum_GenelEvrakTipleri.DepolarArasiSiparis;
            evrak.EvrakNoSeri = EvrakSeri;
            evrak.EvrakNoSira = EvrakSira;
            if (satirlar != null && satirlar.Count > 0)
            {
                evrak.EvrakTarihi = satirlar[0].ssip_tarih;
                evrak.SevkTeslimTarihi = satirlar[0].ssip_teslim_tarih;
                evrak.KaynakDepo.dep_no = satirlar[0].ssip_cikdepo;
                evrak.HedefDepo.dep_no = satirlar[0].ssip_girdepo;
                evrak.AddDepolarArasiSiparisHareketi(satirlar, false);
            }
            OnGetDepolarArasiSiparisEvrakTaskBitti(this, hata, evrak);
        }
    }
}
