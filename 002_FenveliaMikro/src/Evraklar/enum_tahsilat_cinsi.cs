namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Ödeme cinsi of a collection line: cash, cheque, bill or credit card.
    /// </summary>
    public enum enum_tahsilat_cinsi
    {
        nakit = 0,
        cek = 1,
        senet = 2,
        krediKarti = 3
    }
}
