namespace Fenvelia.Mikro.Kurlar
{
    /// <summary>
    /// Doviz cinsi (KUR_ISIMLERI.Kur_No); 0 ana doviz
    /// </summary>
    public enum enum_dovizcinsi { TL = 0 }
}
