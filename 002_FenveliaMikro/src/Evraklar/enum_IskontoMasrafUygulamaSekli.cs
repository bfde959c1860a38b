namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Four application modes, from BrutToplamdanYuzde (0) through ToplamTutar (3).
    /// </summary>
    public enum enum_IskontoMasrafUygulamaSekli {BrutToplamdanYuzde, AraToplamdanYuzde, BirimTutar, ToplamTutar};
}
