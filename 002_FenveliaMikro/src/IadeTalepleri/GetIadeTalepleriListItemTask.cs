using System;
using System.Collections.Generic;

namespace Fenvelia.Mikro.IadeTalepleri
{
    /// <summary>
    /// Asks the company's service (GetIadeTalepleriList) for a customer's open return request documents.
    /// Runs synchronously, so the event fires before Baslat returns; attach the handler first.
    /// </summary>
    public class GetIadeTalepleriListItemTask
    {
        public delegate void GetIadeTalepleriListItemBittiHandler(object sender, string Cevap, List<IadeTalepleriListItem> SonucListe);
        public event GetIadeTalepleriListItemBittiHandler OnGetIadeTalepleriListItemBitti;

        public void Baslat(string CariKodu)
        {
            string hata = "";
            List<IadeTalepleriListItem> liste = Evraklar.EvrakServisIstemcisi.Gonder<List<IadeTalepleriListItem>>("GetIadeTalepleriList", new { CariKodu }, out hata);
            OnGetIadeTalepleriListItemBitti(this, hata, liste ?? new List<IadeTalepleriListItem>());
        }
    }
}
