/*
 * Reads cash boxes from the KASALAR table over the connection from AppBase.GetDbConnectionSync:
 * GetKasa fetches one by code and GetKasaGenelList a filtered list. Both select the same five
 * columns in the same order, so the shared Oku can fill a Kasa from any row. The list's WHERE
 * clause grows by appended AND conditions whose parameters go on the same command,
 * KodListesiKosulu turning a comma separated code list into an IN list. Exceptions are swallowed
 * and the caller gets what was filled so far.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Fenvelia.Mikro.XamarinForms;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.Kasalar
{
    public static class KasaSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        public static Kasa GetKasa(string kas_kod)
        {
            // The column order must stay in step with the indexes 0 to 4 used by Oku.
            string sorgu = "SELECT kas_kod,kas_isim,kas_tip,kas_doviz_cinsi,kas_firma_no FROM KASALAR WHERE kas_kod=@kas_kod";
            // Never null: an unknown code gives an empty box.
            Kasa kasa = new Kasa();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@kas_kod", kas_kod);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    // Only the first matching row is read.
                    if (sqliteReader.Read())
                        Oku(sqliteReader, kasa);
                    sqliteReader.Close();
                }
            }
            catch { }

            return kasa;
        }

        /// <summary>
        /// Cash boxes of one type (Hepsi for all), of one company (-1 for all) and, when the comma
        /// separated list is not empty, only those codes.
        /// </summary>
        public static List<KasaListItem> GetKasaGenelList(enum_kas_tip kas_tip, int firmano, string listelenecek_kasa_kodlari)
        {
            List<KasaListItem> result = new List<KasaListItem>();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // WHERE 1=1 lets each filter below start with AND whether or not one came
                    // before it.
                    string sorgu = "SELECT kas_kod,kas_isim,kas_tip,kas_doviz_cinsi,kas_firma_no FROM KASALAR WHERE 1=1";
                    if (kas_tip != enum_kas_tip.Hepsi)
                    {
                        sorgu += " AND kas_tip=@kas_tip";
                        command.Parameters.AddWithValue("@kas_tip", (int)kas_tip);
                    }
                    if (firmano != -1)
                    {
                        sorgu += " AND kas_firma_no=@firmano";
                        command.Parameters.AddWithValue("@firmano", firmano);
                    }
                    // For a type other than Hepsi, firmano 3 and codes "A, B" the text becomes
                    // "... WHERE 1=1 AND kas_tip=@kas_tip AND kas_firma_no=@firmano AND kas_kod IN
                    // (@kas_kod0,@kas_kod1) ORDER BY kas_kod".
                    sorgu += KodListesiKosulu(command, "kas_kod", listelenecek_kasa_kodlari);
                    command.CommandText = sorgu + " ORDER BY kas_kod";

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        KasaListItem item = new KasaListItem();
                        Oku(sqliteReader, item);
                        result.Add(item);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }

            return result;
        }

        /// <summary>
        /// NULL numeric columns read as 0; GetKasaGenelList passes a KasaListItem here, so that
        /// type is a Kasa.
        /// </summary>
        static void Oku(SqliteDataReader sqliteReader, Kasa kasa)
        {
            kasa.kas_kod = sqliteReader.GetSafeString(0);
            kasa.kas_isim = sqliteReader.GetSafeString(1);
            kasa.kas_tip = (enum_kas_tip)(sqliteReader.IsDBNull(2) ? 0 : Convert.ToInt32(sqliteReader[2]));
            kasa.kas_doviz_cinsi = sqliteReader.IsDBNull(3) ? 0 : Convert.ToInt32(sqliteReader[3]);
            kasa.kas_firma_no = sqliteReader.IsDBNull(4) ? 0 : Convert.ToInt32(sqliteReader[4]);
        }

        /// <summary>
        /// " AND kolon IN (@k0,@k1...)" for a comma separated code list, each code a parameter; empty
        /// for an empty list.
        /// </summary>
        static string KodListesiKosulu(SqliteCommand command, string kolon, string kodlar)
        {
            if (string.IsNullOrWhiteSpace(kodlar))
                return "";
            List<string> isimler = new List<string>();
            foreach (string kod in kodlar.Split(','))
            {
                // Blank entries, as in "A,,B" or a trailing comma, are skipped and use up no
                // parameter number.
                if (kod.Trim() == "")
                    continue;
                string isim = "@" + kolon + isimler.Count;
                command.Parameters.AddWithValue(isim, kod.Trim());
                isimler.Add(isim);
            }
            // A list such as ", ," yields no names and no condition, so every box is listed rather
            // than none.
            return isimler.Count == 0 ? "" : " AND " + kolon + " IN (" + string.Join(",", isimler) + ")";
        }
    }
}
