/*
 * Two actions in declaration order: GuneBasla is 0 and GunuBitir is 1.
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_GuneBaslaBitir { GuneBasla, GunuBitir }
}
