using Fenvelia.Mikro.Enumler;
using System.Data;

namespace Fenvelia.Mikro.TablolarV16
{
    /// <summary>
    /// One column of a Mikro V16 table: its name, its type on the Mikro (SQL Server) side and the
    /// SQLite storage class it gets on the device.
    /// </summary>
    public class FieldV16
    {
        public string FieldAdi { get; set; }
        public SqlDbType SqlDataType { get; set; }
        public enum_SqliteDataType SqliteDataType { get; set; }

        public FieldV16(string fieldadi, SqlDbType sqldatatype, enum_SqliteDataType sqlitedatatype)
        {
            FieldAdi = fieldadi;
            SqlDataType = sqldatatype;
            SqliteDataType = sqlitedatatype;
        }
    }
}
