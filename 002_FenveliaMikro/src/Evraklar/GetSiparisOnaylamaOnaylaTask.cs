using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Siparis;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Asks the company's service (SiparisOnaylamaOnayla) to approve one order; the answer is the service's message, or a "Hata : " message.
    /// Runs synchronously, so the event fires before Baslat returns; attach the handler first.
    /// </summary>
    public class GetSiparisOnaylamaOnaylaTask
    {
        public delegate void GetSiparisOnaylamaOnaylaBittiHandler(object sender, string Cevap);
        public event GetSiparisOnaylamaOnaylaBittiHandler OnGetSiparisOnaylamaOnaylaBitti;

        public void Baslat(string EvrakSeri, string EvrakSira, bool ProformaSiparis, enum_sip_tip SiparisTipi)
        {
            string hata = "";
            string cevap = EvrakServisIstemcisi.Gonder<string>("SiparisOnaylamaOnayla", new { EvrakSeri, EvrakSira, ProformaSiparis, SiparisTipi = (int)SiparisTipi }, out hata);
            OnGetSiparisOnaylamaOnaylaBitti(this, hata != "" ? hata : cevap ?? "");
        }
    }
}
