using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Siparis;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Fetches one order document from the company's service (GetSiparisSatirlari: its order lines) and builds it as an Evrak of the given type; after a failure the Evrak is empty.
    /// Runs synchronously, so the event fires before Baslat returns; attach the handler first.
    /// </summary>
    public class GetEvrakTask
    {
        public delegate void GetEvrakTaskBittiHandler(object sender, string Cevap, Evrak evrak);
        public event GetEvrakTaskBittiHandler OnGetEvrakTaskBitti;

        public void Baslat(enum_GenelEvrakTipleri EvrakTipi, string EvrakSeri, int EvrakSira)
        {
            string hata = "";
            List<SIPARISLER> satirlar = EvrakServisIstemcisi.Gonder<List<SIPARISLER>>("GetSiparisSatirlari", new { EvrakTipi = (int)EvrakTipi, EvrakSeri, EvrakSira }, out hata);
            Evrak evrak = new Evrak();
            evrak.evraktipi = EvrakTipi;
            evrak.EvrakNoSeri = EvrakSeri;
            evrak.EvrakNoSira = EvrakSira;
            if (satirlar != null && satirlar.Count > 0)
            {
                evrak.EvrakTarihi = satirlar[0].sip_tarih;
                evrak.SevkTeslimTarihi = satirlar[0].sip_teslim_tarih;
                evrak.dovizcinsi = satirlar[0].sip_doviz_cinsi;
                evrak.odemeplani = satirlar[0].sip_opno;
                evrak.cari.cari_kod = satirlar[0].sip_musteri_kod;
                evrak.AddSiparisHareketi(satirlar, false);
            }
            OnGetEvrakTaskBitti(this, hata, evrak);
        }
    }
}
