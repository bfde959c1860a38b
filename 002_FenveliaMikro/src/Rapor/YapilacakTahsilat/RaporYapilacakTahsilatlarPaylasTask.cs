/*
 * Turns a grouped collections-due result into a shareable file. Each list item becomes one row of
 * six text cells under fixed headings, and RaporPaylasHelper.Olustur writes them in the given
 * format into a stream. The finished event then carries the format, the helper's answer and that
 * stream.
 */
using Fenvelia.Mikro.Rapor.Genel;
using System;
using System.Collections.Generic;
using System.IO;

namespace Fenvelia.Mikro.Rapor.YapilacakTahsilat
{
    /// <summary>
    /// Writes the grouped collections-due report (code, name, open amount with its currency,
    /// average due date) to the chosen file format and raises the finished event.
    /// </summary>
    public class RaporYapilacakTahsilatlarPaylasTask
    {
        public delegate void RaporYapilacakTahsilatlarPaylasTaskHandler(object sender, string Format, string cevap, MemoryStream SonucMS);
        public event RaporYapilacakTahsilatlarPaylasTaskHandler OnRaporYapilacakTahsilatlarPaylasTaskBitti;

        public void Baslat(string format, string FormDosyaAdi, RaporYapilacakTahsilatlarSonuc sonuc)
        {
            string cevap;
            MemoryStream ms;
            try
            {
                List<string> basliklar = new List<string> { "Kod", "İsim", "Tutar", "Döviz", "Ortalama vade", "Gün" };
                List<List<string>> satirlar = new List<List<string>>();
                // One row per item in list order, with cells matching the six headings: the
                // average due date is written as dd.MM.yyyy and its day count as a plain integer.
                foreach (RaporYapilacakTahsilatlarListItem item in sonuc.list_items)
                    satirlar.Add(new List<string> { item.kodu, item.adi, RaporPaylasHelper.Sayi(item.ToplamMeblag), item.DovizKodu, item.OrtalamaVade.ToString("dd.MM.yyyy"), item.OrtalamaVadeGunSayisi.ToString() });
                cevap = RaporPaylasHelper.Olustur(format, FormDosyaAdi, basliklar, satirlar, out ms);
            }
            catch (Exception ex)
            {
                // Any failure still reaches the handler, including a null result or item list: the
                // answer starts with "Hata : " and the stream is empty.
                cevap = "Hata : " + ex.Message;
                ms = new MemoryStream();
            }
            OnRaporYapilacakTahsilatlarPaylasTaskBitti?.Invoke(this, format, cevap, ms);
        }
    }
}
