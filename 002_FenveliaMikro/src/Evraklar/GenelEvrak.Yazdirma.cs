/*
 * Lays a printed document out as fixed-width text. GetDotMatrixText reads the width and the
 * currency symbol, then adds the header, line, total, balance and promotion blocks in that order.
 * IkiYana and Kes keep every row no wider than the width. The subtotal, discount and tax are
 * summed from Satirlar, but the grand total printed is the yekun property. Balances print without
 * a currency symbol.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Fenvelia.Mikro.Dovizler;
using Fenvelia.Mikro.Vergiler;
using Fenvelia.Mikro.Yazdirma;

namespace Fenvelia.Mikro.Evraklar
{
    public partial class GenelEvrak
    {
        /// <summary>
        /// The document laid out for a dot-matrix printer, one string a printed line of the
        /// template's width (SatirGenisligi): the document's number and date, the customer, one
        /// line per printed row (code and name, then quantity x unit price and net amount), the
        /// totals with tax in the document's currency, the customer's balance before and after
        /// it, and the promotion text.
        /// </summary>
        public List<string> GetDotMatrixText(YaziciAyarlari yaziciAyarlari, List<VergiTanimi> vergitanimlari, DovizCinsiTanimlari doviz_cinsi_tanimlari)
        {
            int genislik = yaziciAyarlari.genelayarlar._GetParametre("SatirGenisligi")._GetInt;
            // A missing or non-positive setting falls back to 40 columns.
            if (genislik <= 0)
                genislik = 40;
            // Amounts print in Turkish format, e.g. 1234.5 becomes "1.234,50".
            CultureInfo tr = CultureInfo.CreateSpecificCulture("tr-TR");
            string sembol = "";
            if (doviz_cinsi_tanimlari != null)
            {
                // The symbol is added only when a definition for doviz_cinsi exists and has one;
                // otherwise amounts print bare.
                DovizCinsiTanimi doviz = doviz_cinsi_tanimlari.GetDovizCinsiTanimi(doviz_cinsi);
                if (doviz != null && !string.IsNullOrEmpty(doviz.Kur_sembol))
                    sembol = " " + doviz.Kur_sembol;
            }

            List<string> satirlar = new List<string>();
            string cizgi = new string('-', genislik);
            // Trim drops the leading space when the series is empty.
            satirlar.Add(Kes((evrak.EvrakNoSeri + " " + evrak.EvrakNoSira).Trim(), genislik));
            satirlar.Add(Kes(AppResource.genel_tarih + " : " + evrak.EvrakTarihi.ToString("dd.MM.yyyy"), genislik));
            satirlar.Add(Kes(cari.cari_kod, genislik));
            satirlar.Add(Kes(cari.cari_unvan1, genislik));
            satirlar.Add(cizgi);
            foreach (GenelEvrakSatiri satir in Satirlar)
            {
                satirlar.Add(Kes(satir.Kod + " " + satir.Isim, genislik));
                satirlar.Add(IkiYana(satir.Miktar.ToString("N2", tr) + " x " + satir.BirimFiyat.ToString("N2", tr), satir.NetTutar.ToString("N2", tr), genislik));
            }
            satirlar.Add(cizgi);
            // These sums come from the lines, while the Yekün row below prints the yekun property
            // as it was set.
            double ara_toplam = 0, iskonto = 0, vergi = 0;
            foreach (GenelEvrakSatiri satir in Satirlar)
            {
                ara_toplam += satir.Tutar;
                iskonto += satir.Iskonto;
                vergi += satir.Vergi;
            }
            satirlar.Add(IkiYana("Ara Toplam", ara_toplam.ToString("N2", tr) + sembol, genislik));
            // The discount row appears only when the summed discount is non-zero.
            if (iskonto != 0)
                satirlar.Add(IkiYana("İskonto", iskonto.ToString("N2", tr) + sembol, genislik));
            satirlar.Add(IkiYana("KDV", vergi.ToString("N2", tr) + sembol, genislik));
            satirlar.Add(IkiYana("Yekün", yekun.ToString("N2", tr) + sembol, genislik));
            satirlar.Add(cizgi);
            satirlar.Add(IkiYana("Önceki Bakiye", onceki_bakiye.ToString("N2", tr), genislik));
            satirlar.Add(IkiYana("Şimdiki Bakiye", simdiki_bakiye.ToString("N2", tr), genislik));
            if (!string.IsNullOrEmpty(PromosyonAciklama))
            {
                satirlar.Add(cizgi);
                // Each line of the promotion text becomes its own row, with a trailing \r removed;
                // overlong parts are cut, not wrapped.
                foreach (string parca in PromosyonAciklama.Split('\n'))
                    satirlar.Add(Kes(parca.TrimEnd('\r'), genislik));
            }
            return satirlar;
        }

        static string IkiYana(string sol, string sag, int genislik)
        {
            // At least one space separates the two sides; e.g. width 40 with "KDV" (3) and
            // "180,00" (6) gives 31 spaces. When the sides together are too long, Kes cuts the end
            // of the right value.
            int bosluk = Math.Max(1, genislik - sol.Length - sag.Length);
            return Kes(sol + new string(' ', bosluk) + sag, genislik);
        }

        static string Kes(string metin, int genislik)
        {
            // Null becomes empty, so a missing customer name prints as a blank row.
            metin = metin ?? "";
            return metin.Length > genislik ? metin.Substring(0, genislik) : metin;
        }
    }
}
