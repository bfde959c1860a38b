namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Whether a packing list is made for the document (Evrak.Parametreler.CekiListesi).
    /// </summary>
    public class EvrakCekiListesiParametreleri
    {
        public bool Olustur { get; set; }

        public EvrakCekiListesiParametreleri()
        {
        }
    }
}
