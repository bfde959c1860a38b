using Mono.Data.Sqlite;
using System.Collections.Generic;
using System.Linq;

namespace Fenvelia.Mikro.TablolarV16
{
    /// <summary>
    /// A Mikro V16 table as the device keeps it: name, columns and index statements (TabloHelperV16
    /// holds one per table), plus the record counts the database check shows for the server and
    /// the device, and whether the sync updates it.
    /// </summary>
    public class TabloV16
    {
        public string TabloAdi { get; set; } = "";
        public int TabloID { get; set; }
        public List<string> Indexler { get; set; } = new List<string>();
        public List<FieldV16> Fieldlar { get; set; } = new List<FieldV16>();

        public long OnlineKayitSayisi { get; set; }
        public long OfflineKayitSayisi { get; set; }
        public bool Guncellenecek { get; set; } = true;

        /// <summary>
        /// CREATE TABLE statement with every column in its SQLite storage class. IF NOT EXISTS
        /// leaves a table already on the device as it is.
        /// </summary>
        public string GetCreateTableSql()
        {
            return "CREATE TABLE IF NOT EXISTS " + TabloAdi + " (" + string.Join(", ", Fieldlar.Select(f => f.FieldAdi + " " + f.SqliteDataType.ToString())) + ")";
        }

        /// <summary>
        /// Creates the table and its indexes on the given open connection.
        /// </summary>
        public void TabloOlustur(SqliteConnection connection)
        {
            using (SqliteCommand cmd = new SqliteCommand(GetCreateTableSql(), connection))
            {
                cmd.ExecuteNonQuery();
            }
            foreach (string index in Indexler)
            {
                using (SqliteCommand cmd = new SqliteCommand(index, connection))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
