using System;
using System.Collections.Generic;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Siparis;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Asks the company's service (GetSiparisOnaylamaList) for the orders awaiting approval that the user may see.
    /// Runs synchronously, so the event fires before Baslat returns; attach the handler first.
    /// </summary>
    public class GetSiparisOnaylamaListItemTask
    {
        public delegate void GetSiparisOnaylamaListItemBittiHandler(object sender, string Cevap, List<SiparisOnaylamaListItem> SonucListe);
        public event GetSiparisOnaylamaListItemBittiHandler OnGetSiparisOnaylamaListItemBitti;

        public void Baslat(enum_CariListelemeSecenekleri CariListelemeSecenek, string CariGrup, string CariPersonelKodu, bool ProformaSiparis, enum_sip_tip SiparisTipi)
        {
            string hata = "";
            List<SiparisOnaylamaListItem> liste = EvrakServisIstemcisi.Gonder<List<SiparisOnaylamaListItem>>("GetSiparisOnaylamaList",
                new { CariListelemeSecenek = (int)CariListelemeSecenek, CariGrup, CariPersonelKodu, ProformaSiparis, SiparisTipi = (int)SiparisTipi }, out hata);
            OnGetSiparisOnaylamaListItemBitti(this, hata, liste ?? new List<SiparisOnaylamaListItem>());
        }
    }
}
