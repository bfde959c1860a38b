namespace Fenvelia.Mikro.Kurlar
{
    /// <summary>
    /// Doviz cinsi numaralari (KUR_ISIMLERI.Kur_No), fiyatlarin int DovizCinsi alanlariyla karsilastirilmak icin
    /// </summary>
    public static class enum_Doviz_Cinsi
    {
        public const int TRL = 0;
    }
}
