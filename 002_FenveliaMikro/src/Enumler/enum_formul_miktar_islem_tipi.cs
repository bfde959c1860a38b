/*
 * islem_yapma is 0, and Carpma, Bolme, Toplama and Cikarma alias values 1 to 4.
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_formul_miktar_islem_tipi { islem_yapma, carp, bol, topla, cikart,
        Carpma = carp, Bolme = bol, Toplama = topla, Cikarma = cikart };  
}
