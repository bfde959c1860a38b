/*
 * Builds the export table of a grouped order report and passes it to the shared export helper. The
 * finished event carries the answer and the file. Columns are code and name, then each quantity
 * and amount slot with a non-empty header, quantities first. A value accessor is added alongside
 * each header so rows line up with their headers. Any failure gives an answer beginning "Hata : "
 * and an empty stream, and the event follows either way.
 */
using Fenvelia.Mikro.Rapor.Genel;
using System;
using System.Collections.Generic;
using System.IO;

namespace Fenvelia.Mikro.Rapor.StokSiparis
{
    /// <summary>
    /// Writes the grouped order report (the rows shown, with the shown columns and their headers)
    /// to the chosen file format and raises the finished event with the answer and the file.
    /// </summary>
    public class RaporStokSiparisPaylasTask
    {
        /// <summary>
        /// Format repeats the requested format; cevap is the helper's answer or the error text;
        /// SonucMS is the produced file.
        /// </summary>
        public delegate void RaporStokSiparisPaylasTaskHandler(object sender, string Format, string cevap, MemoryStream SonucMS);
        public event RaporStokSiparisPaylasTaskHandler OnRaporStokSiparisPaylasTaskBitti;

        public void Baslat(string format, string FormDosyaAdi, RaporStokSiparisSonuc sonuc)
        {
            string cevap;
            MemoryStream ms;
            try
            {
                // Header k + 2 names the value that kolonlar[k] reads; with miktar2 and tutar1
                // shown there are four headers and two accessors.
                List<string> basliklar = new List<string> { "Kod", "İsim" };
                List<Func<RaporStokSiparisListItem, double>> kolonlar = new List<Func<RaporStokSiparisListItem, double>>();
                // An empty header means the slot is not shown, so neither its header nor its
                // values are written.
                if (sonuc.baslik_miktar1 != "") { basliklar.Add(sonuc.baslik_miktar1); kolonlar.Add(i => i.miktar1); }
                if (sonuc.baslik_miktar2 != "") { basliklar.Add(sonuc.baslik_miktar2); kolonlar.Add(i => i.miktar2); }
                if (sonuc.baslik_miktar3 != "") { basliklar.Add(sonuc.baslik_miktar3); kolonlar.Add(i => i.miktar3); }
                if (sonuc.baslik_tutar1 != "") { basliklar.Add(sonuc.baslik_tutar1); kolonlar.Add(i => i.tutar1); }
                if (sonuc.baslik_tutar2 != "") { basliklar.Add(sonuc.baslik_tutar2); kolonlar.Add(i => i.tutar2); }
                if (sonuc.baslik_tutar3 != "") { basliklar.Add(sonuc.baslik_tutar3); kolonlar.Add(i => i.tutar3); }

                List<List<string>> satirlar = new List<List<string>>();
                foreach (RaporStokSiparisListItem item in sonuc.list_items)
                {
                    // A row is code and name, then the numbers formatted by RaporPaylasHelper.Sayi
                    // in kolonlar order.
                    List<string> satir = new List<string> { item.kodu, item.adi };
                    foreach (var kolon in kolonlar)
                        satir.Add(RaporPaylasHelper.Sayi(kolon(item)));
                    satirlar.Add(satir);
                }
                // The file comes back through ms and the answer as the return value.
                cevap = RaporPaylasHelper.Olustur(format, FormDosyaAdi, basliklar, satirlar, out ms);
            }
            catch (Exception ex)
            {
                cevap = "Hata : " + ex.Message;
                // The event gets an empty stream in place of a file.
                ms = new MemoryStream();
            }
            // Nothing happens when no one has subscribed; cevap tells success from failure.
            OnRaporStokSiparisPaylasTaskBitti?.Invoke(this, format, cevap, ms);
        }
    }
}
