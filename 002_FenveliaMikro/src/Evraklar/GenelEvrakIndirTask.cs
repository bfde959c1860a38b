using System;
using System.IO;

namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Asks the company's service (GenelEvrakIndir) to render a saved document with a form file in
    /// a file format (pdf ...), and saves the answer at the given path. Runs synchronously, so the
    /// event fires before Baslat returns; attach the handler first. Cevap is empty on success, a
    /// "Hata : " message otherwise.
    /// </summary>
    public class GenelEvrakIndirTask
    {
        public delegate void GenelEvrakIndirBittiHandler(object sender, string Cevap, string OlusturulanDosya, string Format);
        public event GenelEvrakIndirBittiHandler OnGenelEvrakIndirBitti;

        public void Baslat(string DosyaAdiVeYolu, string DosyaTuru, string FormDosyaAdi, enum_GenelEvrakTipleri EvrakTipi, string EvrakSeri, string EvrakSira, bool VerilenTeklifMi)
        {
            string hata;
            byte[] dosya = EvrakServisIstemcisi.GonderBytes("GenelEvrakIndir",
                new { DosyaTuru, FormDosyaAdi, EvrakTipi = (int)EvrakTipi, EvrakSeri, EvrakSira, VerilenTeklifMi }, out hata);
            if (hata == "")
            {
                try
                {
                    File.WriteAllBytes(DosyaAdiVeYolu, dosya);
                }
                catch (Exception ex)
                {
                    hata = "Hata : " + ex.Message;
                }
            }
            OnGenelEvrakIndirBitti(this, hata, DosyaAdiVeYolu, DosyaTuru);
        }
    }
}
