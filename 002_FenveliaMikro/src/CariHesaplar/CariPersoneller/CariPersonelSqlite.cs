/*
 * Reads sales representatives from the SQLite table CARI_PERSONEL_TANIMLARI. The three public
 * methods differ only in the WHERE fragment and the single parameter they hand to Getir. Getir
 * adds an optional IN list of visible codes, orders by code and maps each row into a CariPersonel.
 * Database errors are swallowed, so callers get an empty or partly filled list instead of an
 * exception.
 */
using System.Collections.Generic;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Database.Sqlite.Extension;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.CariHesaplar.CariPersoneller
{
    public static class CariPersonelSqlite
    {
        /// <summary>
        /// This column order is the index order Getir reads, 0 to 4; a change here must be mirrored
        /// in the reads.
        /// </summary>
        private const string Kolonlar = "cari_per_kod,cari_per_adi,cari_per_soyadi,cari_per_tip,cari_per_bolge_kodu";

        /// <summary>
        /// Bulunamazsa kodu bos bir personel doner.
        /// </summary>
        public static CariPersonel GetCariPersonel(string cari_per_kod)
        {
            // A null code is searched as ""; if several rows match, only the first in code order
            // is used.
            List<CariPersonel> liste = Getir(" WHERE cari_per_kod=@kod", "@kod", cari_per_kod ?? "", "");
            return liste.Count > 0 ? liste[0] : new CariPersonel();
        }

        /// <summary>
        /// Bolgenin temsilcileri (bolge kodu bos ise hepsi), gorebilecegi_temsilciler (virgulle ayrilmis) bos degilse
        /// yalniz onlar.
        /// </summary>
        public static List<CariPersonel> GetCariPersonelByFenveliaCariBolgeKodu(string bolge_kodu, string gorebilecegi_temsilciler)
        {
            // Passing "" or null as the region makes @bolge='' true, so representatives of every
            // region are returned.
            return Getir(" WHERE (@bolge='' OR cari_per_bolge_kodu=@bolge)", "@bolge", bolge_kodu ?? "", gorebilecegi_temsilciler);
        }

        /// <summary>
        /// KOD/TEXT (ad soyad) olarak temsilci listesi; gorebilecegi_temsilciler (virgulle ayrilmis) bos degilse yalniz onlar.
        /// </summary>
        public static List<GenelList> GetCariPersonelGenelList(string gorebilecegi_temsilciler)
        {
            List<GenelList> result = new List<GenelList>();
            // WHERE 1=1 gives Getir a clause to append its AND filter to; @yok is bound but the
            // SQL never references it.
            foreach (CariPersonel personel in Getir(" WHERE 1=1", "@yok", "", gorebilecegi_temsilciler))
            {
                GenelList item = new GenelList();
                item.Kod = personel.cari_per_kod;
                item.Text = (personel.cari_per_adi + " " + personel.cari_per_soyadi).Trim();
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// where must begin a WHERE clause, because the visibility filter is appended to it with
        /// AND.
        /// </summary>
        private static List<CariPersonel> Getir(string where, string parametre, string deger, string gorebilecegi_temsilciler)
        {
            List<CariPersonel> result = new List<CariPersonel>();
            try
            {
                using (var command = AppBase.GetDbConnectionSync().CreateCommand())
                {
                    string sorgu = "SELECT " + Kolonlar + " FROM CARI_PERSONEL_TANIMLARI" + where;
                    command.Parameters.AddWithValue(parametre, deger);
                    List<string> kodlar = new List<string>();
                    // Each non-blank code gets its own parameter. For example "A, ,B" binds
                    // @gorebilecegi0='A' and @gorebilecegi1='B', skipping the blank entry, and
                    // appends AND cari_per_kod IN (@gorebilecegi0,@gorebilecegi1). A null or empty
                    // list adds no filter.
                    foreach (string kod in (gorebilecegi_temsilciler ?? "").Split(','))
                    {
                        if (kod.Trim() == "") continue;
                        kodlar.Add("@gorebilecegi" + kodlar.Count);
                        command.Parameters.AddWithValue(kodlar[kodlar.Count - 1], kod.Trim());
                    }
                    if (kodlar.Count > 0) sorgu += " AND cari_per_kod IN (" + string.Join(",", kodlar) + ")";
                    command.CommandText = sorgu + " ORDER BY cari_per_kod";

                    // If execution or reading throws, the catch below returns the rows collected
                    // up to that point.
                    SqliteDataReader sqliteReader = command.ExecuteReader();
                    while (sqliteReader.Read())
                    {
                        CariPersonel personel = new CariPersonel();
                        personel.cari_per_kod = sqliteReader.GetSafeString(0);
                        personel.cari_per_adi = sqliteReader.GetSafeString(1);
                        personel.cari_per_soyadi = sqliteReader.GetSafeString(2);
                        personel.cari_per_tip = sqliteReader.GetSafeInt(3);
                        personel.cari_per_bolge_kodu = sqliteReader.GetSafeString(4);
                        result.Add(personel);
                    }
                    sqliteReader.Close();
                }
            }
            catch { }
            return result;
        }
    }
}
