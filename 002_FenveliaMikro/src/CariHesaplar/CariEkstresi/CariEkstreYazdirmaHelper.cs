/*
 * Builds the lines of a cari statement for a 40-column dot-matrix printer.
 * GetEkstreNoktaVurusluText writes the header, the cari and statement rows, and the footer, in
 * that order. Single texts are cut with Kes, and two-part lines are laid out with IkiYana. Amounts
 * use Turkish formatting, so 1234.5 prints as 1.234,50.
 */
using System.Collections.Generic;
using System.Globalization;
using Fenvelia.Mikro.CariHesapHareket;

namespace Fenvelia.Mikro.CariHesaplar.CariEkstresi
{
    /// <summary>
    /// Cari ekstresinin nokta vuruslu yaziciya gidecek satirlari (40 karakter)
    /// </summary>
    public static class CariEkstreYazdirmaHelper
    {
        public const int SatirGenisligi = 40;

        /// <summary>
        /// Ust bilgiler, cari kodu ve unvani, sonra her grup icin baslik ve "tarih evrak B/A tutar" ile bakiye satirlari,
        /// en sonda alt bilgiler. Bos ust / alt bilgi satirlari yazilmaz.
        /// </summary>
        public static List<string> GetEkstreNoktaVurusluText(List<CariEkstre> ekstre, Cari cari, string ust_bilgi1, string ust_bilgi2, string ust_bilgi3, string alt_bilgi1, string alt_bilgi2, string alt_bilgi3)
        {
            CultureInfo tr = CultureInfo.CreateSpecificCulture("tr-TR");
            List<string> satirlar = new List<string>();
            foreach (string ust in new string[] { ust_bilgi1, ust_bilgi2, ust_bilgi3 })
            {
                if (!string.IsNullOrEmpty(ust)) satirlar.Add(Kes(ust));
            }
            satirlar.Add(new string('-', SatirGenisligi));
            satirlar.Add(Kes(cari.cari_kod));
            satirlar.Add(Kes(cari.cari_unvan1));
            if (!string.IsNullOrEmpty(cari.cari_unvan2)) satirlar.Add(Kes(cari.cari_unvan2));
            // The print time is taken from the device clock at the moment the lines are built.
            satirlar.Add(Kes(System.DateTime.Now.ToString("dd.MM.yyyy HH:mm")));

            foreach (CariEkstre satir in ekstre)
            {
                if (satir.BaslikMi)
                {
                    satirlar.Add(new string('-', SatirGenisligi));
                    satirlar.Add(Kes(satir.BaslikMesaji));
                    satirlar.Add(new string('-', SatirGenisligi));
                    continue;
                }
                // The carry-forward row (sequence -1) shows the carry-forward label instead of a
                // document number.
                string evrak = satir.cha_evrakno_sira == -1 ? AppResource.cariekstre_devir : satir.cha_evrakno_seri + "-" + satir.cha_evrakno_sira;
                // Every row that is not a credit is marked as a debit.
                string ba = satir.cha_tip == enum_cha_tip.ALACAK ? "A" : "B";
                string sol = satir.cha_tarihi.ToString("dd.MM.yy") + " " + evrak;
                string sag = ba + " " + satir.cha_meblag.ToString("N2", tr);
                satirlar.Add(IkiYana(sol, sag));
                // The running balance goes on its own line, right-aligned under the amount.
                satirlar.Add(IkiYana("", satir.Bakiye.ToString("N2", tr)));
            }

            satirlar.Add(new string('-', SatirGenisligi));
            foreach (string alt in new string[] { alt_bilgi1, alt_bilgi2, alt_bilgi3 })
            {
                if (!string.IsNullOrEmpty(alt)) satirlar.Add(Kes(alt));
            }
            return satirlar;
        }

        private static string Kes(string metin)
        {
            metin = metin ?? "";
            // Text longer than 40 characters is cut to 40, and null becomes empty.
            return metin.Length > SatirGenisligi ? metin.Substring(0, SatirGenisligi) : metin;
        }

        /// <summary>
        /// Sol metin sola, sag metin saga yaslanir; sigmazsa sol metin kisaltilir.
        /// </summary>
        private static string IkiYana(string sol, string sag)
        {
            // Example: the right text "B 1.234,50" has 10 characters, which leaves 29 for the left
            // text plus one separating space, for exactly 40.
            int bosluk = SatirGenisligi - sag.Length - 1;
            // A right text of 40 or more characters drops the left text entirely and is itself cut
            // to the line width.
            if (bosluk < 0) return Kes(sag);
            if (sol.Length > bosluk) sol = sol.Substring(0, bosluk);
            return sol.PadRight(bosluk) + " " + sag;
        }
    }
}
