/*
 * Four names matching SQLite storage classes TEXT, INTEGER, REAL and BLOB, numbered 0 to 3; there
 * is no NULL member.
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_SqliteDataType{TEXT,INTEGER,REAL,BLOB}
}
