namespace Fenvelia.Mikro.FenveliaServis
{
    /// <summary>The company, user, password and company database a service call is made for.</summary>
    public class FenveliaServisBilgileri
    {
        public string FirmaID { get; set; } = "";
        public string KullaniciAdi { get; set; } = "";
        public string Sifre { get; set; } = "";
        public string MikroDBName { get; set; } = "";
    }
}
