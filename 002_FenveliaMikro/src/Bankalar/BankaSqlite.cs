/*
 * Read-only lookups for bank data: the company's own accounts in BANKALAR and the national bank,
 * city and branch lists in TCMB_BANKA_SUBELERI. Each method builds a parameterised command on the
 * connection AppBase.GetDbConnectionSync returns, reads the rows and returns an empty value (an
 * empty Banka, an empty list or "") when nothing matches or anything throws. Oku turns the five
 * BANKALAR columns into a Banka in SELECT order, so GetBanka and GetBankaGenelList must keep that
 * column order. GenelListOku does the same for every KOD/TEXT list, taking column 0 as Kod and
 * column 1 as Text.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Fenvelia.Mikro.XamarinForms;
using Mono.Data.Sqlite;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.Bankalar
{
    public static class BankaSqlite
    {
        //  ==============================  GET METHODS  ==============================//
        public static Banka GetBanka(string ban_kod)
        {
            // The column order here is what Oku reads by index, so adding or moving a column means
            // changing Oku too.
            string sorgu = "SELECT ban_kod,ban_ismi,ban_sube,ban_doviz_cinsi,ban_firma_no FROM BANKALAR WHERE ban_kod=@ban_kod";
            // Never null: an unknown code gives an empty account.
            Banka banka = new Banka();

            // Any error, including a missing table, is swallowed and the still empty account is
            // returned.
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    command.Parameters.AddWithValue("@ban_kod", ban_kod);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    // Only the first row is read; ban_kod is taken as identifying one account.
                    if (sqliteReader.Read())
                        Oku(sqliteReader, banka);
                    sqliteReader.Close();
                }
            }
            catch { }

            return banka;
        }

        /// <summary>
        /// Accounts of one company (-1 for all), in one currency (-1 for all) and, when the comma
        /// separated list is not empty, only those codes.
        /// </summary>
        public static List<BankaListItem> GetBankaGenelList(int firmano, int dovizcinsi, string listelenecek_banka_kodlari)
        {
            List<BankaListItem> result = new List<BankaListItem>();

            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    // WHERE 1=1 lets each optional filter below be appended as " AND ..." without
                    // tracking whether it is the first.
                    string sorgu = "SELECT ban_kod,ban_ismi,ban_sube,ban_doviz_cinsi,ban_firma_no FROM BANKALAR WHERE 1=1";
                    if (firmano != -1)
                    {
                        sorgu += " AND ban_firma_no=@firmano";
                        command.Parameters.AddWithValue("@firmano", firmano);
                    }
                    if (dovizcinsi != -1)
                    {
                        sorgu += " AND ban_doviz_cinsi=@dovizcinsi";
                        command.Parameters.AddWithValue("@dovizcinsi", dovizcinsi);
                    }
                    // Example: " 100, ,200" adds @ban_kod0="100" and @ban_kod1="200" and the
                    // filter ban_kod IN (@ban_kod0,@ban_kod1). Blank pieces are skipped, and
                    // parameters are numbered by how many were added, so there are no gaps. If
                    // every piece is blank, no code filter is added and all accounts are listed.
                    if (!string.IsNullOrWhiteSpace(listelenecek_banka_kodlari))
                    {
                        List<string> isimler = new List<string>();
                        foreach (string kod in listelenecek_banka_kodlari.Split(','))
                        {
                            if (kod.Trim() == "")
                                continue;
                            string isim = "@ban_kod" + isimler.Count;
                            command.Parameters.AddWithValue(isim, kod.Trim());
                            isimler.Add(isim);
                        }
                        if (isimler.Count > 0)
                            sorgu += " AND ban_kod IN (" + string.Join(",", isimler) + ")";
                    }
                    // Sorting is always by code here, whatever order the caller wants to show.
                    command.CommandText = sorgu + " ORDER BY ban_kod";

                    // If reading fails partway, the rows already added stay in the returned list.
                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        BankaListItem item = new BankaListItem();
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
        /// KOD/TEXT list of the country's banks (for cheques).
        /// </summary>
        public static List<GenelList> GetYerelBankaGenelList()
        {
            return GenelListOku("SELECT DISTINCT tcmb_banka_kodu,tcmb_banka_adi FROM TCMB_BANKA_SUBELERI ORDER BY tcmb_banka_kodu", null);
        }

        /// <summary>
        /// KOD/TEXT list of the cities where a bank has branches.
        /// </summary>
        public static List<GenelList> GetYerelBankaSehirGenelList(string banka_kodu)
        {
            return GenelListOku("SELECT DISTINCT tcmb_il_kodu,tcmb_il_adi FROM TCMB_BANKA_SUBELERI WHERE tcmb_banka_kodu=@banka ORDER BY tcmb_il_kodu",
                new Dictionary<string, object> { { "@banka", banka_kodu } });
        }

        /// <summary>
        /// KOD/TEXT list of a bank's branches in one city.
        /// </summary>
        public static List<GenelList> GetYerelBankaSubeGenelList(string banka_kodu, string il_kodu)
        {
            return GenelListOku("SELECT tcmb_sube_kodu,tcmb_sube_adi FROM TCMB_BANKA_SUBELERI WHERE tcmb_banka_kodu=@banka AND tcmb_il_kodu=@il ORDER BY tcmb_sube_kodu",
                new Dictionary<string, object> { { "@banka", banka_kodu }, { "@il", il_kodu } });
        }

        /// <summary>
        /// Name of a city by its code, empty when unknown.
        /// </summary>
        public static string GetBankaSehirIsmi(string il_kodu)
        {
            // A city appears on many branch rows, so LIMIT 1 takes just one of them for the name.
            List<GenelList> liste = GenelListOku("SELECT tcmb_il_kodu,tcmb_il_adi FROM TCMB_BANKA_SUBELERI WHERE tcmb_il_kodu=@il LIMIT 1",
                new Dictionary<string, object> { { "@il", il_kodu } });
            return liste.Count > 0 ? liste[0].Text : "";
        }

        /// <summary>
        /// parametreler may be null for queries without parameters. The query must select the code
        /// first and the text second.
        /// </summary>
        static List<GenelList> GenelListOku(string sorgu, Dictionary<string, object> parametreler)
        {
            List<GenelList> result = new List<GenelList>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    command.CommandText = sorgu;
                    if (parametreler != null)
                        foreach (var p in parametreler)
                            command.Parameters.AddWithValue(p.Key, p.Value);

                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        GenelList item = new GenelList();
                        item.Kod = sqliteReader.GetSafeString(0);
                        item.Text = sqliteReader.GetSafeString(1);
                        result.Add(item);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            return result;
        }

        static void Oku(SqliteDataReader sqliteReader, Banka banka)
        {
            banka.ban_kod = sqliteReader.GetSafeString(0);
            banka.ban_ismi = sqliteReader.GetSafeString(1);
            banka.ban_sube = sqliteReader.GetSafeString(2);
            // A NULL currency or company number becomes 0 instead of throwing.
            banka.ban_doviz_cinsi = sqliteReader.IsDBNull(3) ? 0 : Convert.ToInt32(sqliteReader[3]);
            banka.ban_firma_no = sqliteReader.IsDBNull(4) ? 0 : Convert.ToInt32(sqliteReader[4]);
        }
    }
}
