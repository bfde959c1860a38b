namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// AcikHesap is 0, so an unset closing method means an open account.
    /// </summary>
    public enum enum_KapamaSekli { AcikHesap, KasadanKapanacak, BankadanKapanacak, CariPersoneldenKapanacak }
}
