namespace Fenvelia.Mikro.FenveliaServis
{
    /// <summary>
    /// Settings sent to the company service as JSON carry the caller's login with them
    /// (FenveliaServisBilgileri), so the service can check the user before it answers.
    /// </summary>
    public class FenveliaServisBase
    {
        public FenveliaServisBilgileri FenveliaServisBilgileri { get; set; }

        public FenveliaServisBase()
        {
            FenveliaServisBilgileri = new FenveliaServisBilgileri();
        }
    }
}
