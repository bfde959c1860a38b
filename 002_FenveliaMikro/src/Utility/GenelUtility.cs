/*
 * Turns a report date preset into a start or end moment, shows a depot quantity capped at a limit,
 * and reads a Mikro version number from a company database file name. The three static methods
 * share no state; GetTarihCinsi also reads the clock on every call.
 */
using Fenvelia.Mikro.Rapor.Genel;
using System;

namespace Fenvelia.Mikro.Utility
{
    public static class GenelUtility
    {
        /// <summary>
        /// The start (baslangic true) or the end of a report date preset, by the rules of the
        /// report option pages (RaporStokSatisSecenekler.TarihAyarla): weeks start on Monday, a
        /// past "last N" range ends at the end of today, a coming "next N" range starts today.
        /// OzelTarih has no range of its own and gives today.
        /// </summary>
        public static DateTime GetTarihCinsi(enum_tarih_cinsi tarih_cinsi, bool baslangic)
        {
            DateTime simdiki = DateTime.Now;
            DateTime bugun = DateTime.Today;
            // The end of today is midnight plus 23:59:59 and 99 ms, and the later cases reuse it.
            // The "last N" ranges end here.
            DateTime gun_sonu = bugun.AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
            DateTime aybasi = new DateTime(bugun.Year, bugun.Month, 1);
            DateTime yil_basi = new DateTime(bugun.Year, 1, 1);
            // Counts back to Monday: (DayOfWeek + 6) % 7 maps Monday (1) to 0 and Sunday (0) to 6.
            // So a Wednesday (3) steps back 2 days, and a Sunday steps back 6.
            DateTime hafta_basi = bugun.AddDays(-(((int)bugun.DayOfWeek + 6) % 7));

            switch (tarih_cinsi)
            {
                // All time spans ten years on either side of January 1 of this year.
                case enum_tarih_cinsi.TumZamanlar: return baslangic ? yil_basi.AddYears(-10) : yil_basi.AddYears(10);
                case enum_tarih_cinsi.Dun: return baslangic ? bugun.AddDays(-1) : gun_sonu.AddDays(-1);
                // Today and this week end at the present moment, not at the end of the day.
                case enum_tarih_cinsi.Bugun: return baslangic ? bugun : simdiki;
                case enum_tarih_cinsi.BuHafta: return baslangic ? hafta_basi : simdiki;
                // The end of the month is the first of next month, minus one day, moved to
                // 23:59:59.099.
                case enum_tarih_cinsi.BuAy: return baslangic ? aybasi : aybasi.AddMonths(1).AddDays(-1).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
                // This year ends one millisecond before next year starts, unlike the 99 ms endings
                // of the other cases.
                case enum_tarih_cinsi.BuYil: return baslangic ? yil_basi : yil_basi.AddYears(1).AddMilliseconds(-1);
                case enum_tarih_cinsi.GecenHafta: return baslangic ? hafta_basi.AddDays(-7) : hafta_basi.AddDays(-1).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
                case enum_tarih_cinsi.GecenAy: return baslangic ? aybasi.AddMonths(-1) : aybasi.AddDays(-1).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
                case enum_tarih_cinsi.GecenYil: return baslangic ? yil_basi.AddYears(-1) : yil_basi.AddDays(-1).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
                // The current month counts as one of the N. Son3Ay starts on the first of the
                // month two months back.
                case enum_tarih_cinsi.Son3Ay: return baslangic ? aybasi.AddMonths(-2) : gun_sonu;
                case enum_tarih_cinsi.Son6Ay: return baslangic ? aybasi.AddMonths(-5) : gun_sonu;
                case enum_tarih_cinsi.Son12Ay: return baslangic ? aybasi.AddMonths(-11) : gun_sonu;
                // Today plus the 6 days before it make the 7 days.
                case enum_tarih_cinsi.Son7Gun: return baslangic ? bugun.AddDays(-6) : gun_sonu;
                case enum_tarih_cinsi.Son15Gun: return baslangic ? bugun.AddDays(-14) : gun_sonu;
                case enum_tarih_cinsi.Son30Gun: return baslangic ? bugun.AddDays(-29) : gun_sonu;
                case enum_tarih_cinsi.Son60Gun: return baslangic ? bugun.AddDays(-59) : gun_sonu;
                case enum_tarih_cinsi.Son90Gun: return baslangic ? bugun.AddDays(-89) : gun_sonu;
                case enum_tarih_cinsi.Son365Gun: return baslangic ? bugun.AddDays(-364) : gun_sonu;
                // Runs from the start of today to the end of the sixth day after it, 7 days in
                // all.
                case enum_tarih_cinsi.Gelecek7Gun: return baslangic ? bugun : gun_sonu.AddDays(6);
                case enum_tarih_cinsi.Gelecek15Gun: return baslangic ? bugun : gun_sonu.AddDays(14);
                case enum_tarih_cinsi.Gelecek30Gun: return baslangic ? bugun : gun_sonu.AddDays(29);
                case enum_tarih_cinsi.Gelecek60Gun: return baslangic ? bugun : gun_sonu.AddDays(59);
                case enum_tarih_cinsi.Gelecek90Gun: return baslangic ? bugun : gun_sonu.AddDays(89);
                case enum_tarih_cinsi.Gelecek365Gun: return baslangic ? bugun : gun_sonu.AddDays(364);
                // Runs from next Monday (this Monday + 7) to the end of the Sunday 13 days after
                // this Monday.
                case enum_tarih_cinsi.GelecekHafta: return baslangic ? hafta_basi.AddDays(7) : hafta_basi.AddDays(13).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
                case enum_tarih_cinsi.GelecekAy: return baslangic ? aybasi.AddMonths(1) : aybasi.AddMonths(2).AddDays(-1).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
                // These start today and end on the last day of the month N-1 months ahead, so the
                // current month counts as one of the N.
                case enum_tarih_cinsi.GelecekUcAy: return baslangic ? bugun : aybasi.AddMonths(3).AddDays(-1).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
                case enum_tarih_cinsi.GelecekAltiAy: return baslangic ? bugun : aybasi.AddMonths(6).AddDays(-1).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
                case enum_tarih_cinsi.GelecekOnIkiAy: return baslangic ? bugun : aybasi.AddMonths(12).AddDays(-1).AddHours(23.0).AddMinutes(59.0).AddSeconds(59.0).AddMilliseconds(99.0);
                case enum_tarih_cinsi.GelecekYil: return baslangic ? yil_basi.AddYears(1) : yil_basi.AddYears(2).AddMilliseconds(-1);
                default: return bugun;
            }
        }

        /// <summary>
        /// Depo miktarini parametredeki sinirla gosterir: gosterim_sekli bir sayi ise (ornek "10") sinirin ustundeki miktar "10+" olur,
        /// sinir ve altindaki miktar 2 haneye yuvarlanmis haliyle kalir. Sayi olmayan bir gosterim sekli miktari degistirmez.
        /// </summary>
        public static string MiktariArtiliSekildeGoster(double miktar, string gosterim_sekli)
        {
            double sinir;
            // Only a quantity strictly above the limit gets the plus. With "10", 12.5 gives "10+"
            // and 10 stays "10". TryParse and ToString use the current culture.
            if (double.TryParse(gosterim_sekli, out sinir) && miktar > sinir)
                return sinir.ToString() + "+";

            // Math.Round rounds halves to even, so 0.125 gives "0.12" and 7.456 gives "7.46".
            return Math.Round(miktar, 2).ToString();
        }

        /// <summary>
        /// The Mikro version of a company database, from its file name as Giris sets
        /// AppBase.MikroVersiyonu: MikroDB_V12/V14/V15/V16 give 12/14/15/16, MikroDesktop gives
        /// 17. Example: ".../MikroDB_V16_DEMO" gives 16. Another name gives 0.
        /// </summary>
        public static int GetMikroVersiyon(string DataSource)
        {
            // GetFileName keeps only the part after the last path separator. A null source becomes
            // "", matches no prefix and gives 0.
            string dbname = System.IO.Path.GetFileName(DataSource ?? "");
            // The prefix tests are case-sensitive, so "mikrodb_v16" gives 0.
            if (dbname.StartsWith("MikroDB_V12")) return 12;
            if (dbname.StartsWith("MikroDB_V14")) return 14;
            if (dbname.StartsWith("MikroDB_V15")) return 15;
            if (dbname.StartsWith("MikroDB_V16")) return 16;
            if (dbname.StartsWith("MikroDesktop")) return 17;
            return 0;
        }
    }
}
