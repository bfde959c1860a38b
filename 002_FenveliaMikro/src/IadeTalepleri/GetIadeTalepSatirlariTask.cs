using System;
using System.Collections.Generic;

namespace Fenvelia.Mikro.IadeTalepleri
{
    /// <summary>
    /// Asks the company's service (GetIadeTalepSatirlari) for the lines of one return request document.
    /// Runs synchronously, so the event fires before Baslat returns; attach the handler first.
    /// </summary>
    public class GetIadeTalepSatirlariTask
    {
        public delegate void GetIadeTalepSatirlariBittiHandler(object sender, string Cevap, List<IADE_TALEPLERI> SonucListe);
        public event GetIadeTalepSatirlariBittiHandler OnGetIadeTalepSatirlariBitti;

        public void Baslat(string EvrakSeri, int EvrakSira)
        {
            string hata = "";
            List<IADE_TALEPLERI> liste = Evraklar.EvrakServisIstemcisi.Gonder<List<IADE_TALEPLERI>>("GetIadeTalepSatirlari", new { EvrakSeri, EvrakSira }, out hata);
            OnGetIadeTalepSatirlariBitti(this, hata, liste ?? new List<IADE_TALEPLERI>());
        }
    }
}
