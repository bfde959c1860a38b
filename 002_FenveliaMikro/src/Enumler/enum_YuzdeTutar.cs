/*
 * A percentage-or-amount switch; Yuzde, at 0, is the default.
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_YuzdeTutar { Yuzde, Tutar }
}
