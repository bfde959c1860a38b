/*
 * Four values in declaration order, from Bay (0) to ARANAN (3).
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_mye_hitap { Bay, Bayan, ARAYAN, ARANAN }
}
