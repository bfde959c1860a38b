/*
 * Reads SQLite result columns by index and maps NULL to "", 0 or DateTime.MinValue, so callers
 * such as DepoSqlite can fill objects without null checks.
 */
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace Fenvelia.Mikro.Database.Sqlite.Extension
{
    /// <summary>
    /// Column readers that give the type's empty value ("" , 0, DateTime.MinValue) for NULL.
    /// </summary>
    public static class SqliteDataReaderExtension
    {
        public static string GetSafeString(this SqliteDataReader reader, int index)
        {
            return reader.IsDBNull(index) ? "" : reader.GetValue(index).ToString();
        }

        public static int GetSafeInt(this SqliteDataReader reader, int index)
        {
            // Convert.ToInt32 accepts a column stored as text or as a 64-bit integer; a value
            // outside the int range throws OverflowException.
            return reader.IsDBNull(index) ? 0 : Convert.ToInt32(reader.GetValue(index), CultureInfo.InvariantCulture);
        }

        public static double GetSafeDouble(this SqliteDataReader reader, int index)
        {
            return reader.IsDBNull(index) ? 0 : reader.GetDouble(index);
        }

        public static DateTime GetSafeDateTime(this SqliteDataReader reader, int index)
        {
            if (reader.IsDBNull(index))
            {
                return DateTime.MinValue;
            }
            object value = reader.GetValue(index);
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            // Values that are not DateTime, such as dates kept as text, are parsed with the
            // invariant culture, so the result does not depend on the phone's locale.
            return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }
    }
}
