/*
 * Line grouping keys in declaration order, from StokKodu (0) through Reyon (7).
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_satir_gruplandirma_secenekleri { StokKodu, AnaGrup, AltGrup, Sektor, Marka, Model, Uretici, Reyon };
}
