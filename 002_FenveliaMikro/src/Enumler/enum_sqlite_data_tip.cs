/*
 * Column types: TEXT is 0, INTEGER 1 and DOUBLE 2, with no BLOB member.
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_sqlite_data_tip { TEXT, INTEGER, DOUBLE};
}
