/*
 * A two-value switch: Baslangic is 0 and Bitis is 1, in declaration order.
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_BaslangicBitis { Baslangic, Bitis };
}
