using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Siparis;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Asks the company's service (SiparisOnaylamaReddet) to refuse one order with a closing reason; the answer is the service's message, or a "Hata : " message.
    /// Runs synchronously, so the event fires before Baslat returns; attach the handler first.
    /// </summary>
    public class GetSiparisOnaylamaReddetTask
    {
        public delegate void GetSiparisOnaylamaReddetBittiHandler(object sender, string Cevap);
        public event GetSiparisOnaylamaReddetBittiHandler OnGetSiparisOnaylamaReddetBitti;

        public void Baslat(string EvrakSeri, string EvrakSira, string KapamaNedeniKodu, bool ProformaSiparis, enum_sip_tip SiparisTipi)
        {
            string hata = "";
            string cevap = EvrakServisIstemcisi.Gonder<string>("SiparisOnaylamaReddet", new { EvrakSeri, EvrakSira, KapamaNedeniKodu, ProformaSiparis, SiparisTipi = (int)SiparisTipi }, out hata);
            OnGetSiparisOnaylamaReddetBitti(this, hata != "" ? hata : cevap ?? "");
        }
    }
}
