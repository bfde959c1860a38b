/*
 * Carries the document type, whether it is a new record, and one flag per basket column or
 * feature. Whoever builds it sets every value, and the class holds no logic. The cells only read
 * the flags, so changing one here changes what every cell of that basket shows.
 */
namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// What the basket cells (EvrakGirisiSepetCell) show, built once per basket from the document
    /// and the user's parameters.
    /// </summary>
    public class SepetListelemeSettings
    {
        public enum_GenelEvrakTipleri EvrakTipi { get; set; }
        /// <summary>
        /// Every flag defaults to false, so an object left unset shows none of the optional
        /// columns.
        /// </summary>
        public bool YeniKayit { get; set; }
        public bool KdvDahilGoster { get; set; }
        public bool SepetKodGoster { get; set; }
        public bool SepetIsimGoster { get; set; }
        public bool SepetFotoGoster { get; set; }
        public bool SepetBrutFiyatGoster { get; set; }
        public bool SepetIskontoBilgisiGoster { get; set; }
        public bool SepetNetFiyatGoster { get; set; }
        public bool SepetMiktarGoster { get; set; }
        public bool SepetKiloGoster { get; set; }
        public bool SepetToplamTutarGoster { get; set; }
        public bool SepetTeslimMiktarGoster { get; set; }
        public bool SepetKalanMiktarGoster { get; set; }
        public bool SepetCekDetayGoster { get; set; }
        public bool SepetKdvBilgisiGoster { get; set; }
        public bool RafSecimineUygun { get; set; }
        public bool RafTakibiAktif { get; set; }
    }
}
