/*
 * Container for one statement row already turned into display text, filled by
 * CariEkstreMailGonderTask.Gruplar; the constructor sets its strings to empty rather than null.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariEkstresi
{
    /// <summary>
    /// Servise gonderilen ekstre satiri, yazilmis metinleriyle
    /// </summary>
    public class CariEkstreString
    {
        public System.DateTime Tarih { get; set; }
        public System.DateTime VadeTarihi { get; set; }
        public string EvrakSeriSira { get; set; }
        public string EvrakTipi { get; set; }
        public string EvrakCinsi { get; set; }
        public double Meblag { get; set; }
        public double Bakiye { get; set; }

        public CariEkstreString()
        {
            EvrakSeriSira = "";
            EvrakTipi = "";
            EvrakCinsi = "";
        }
    }
}
