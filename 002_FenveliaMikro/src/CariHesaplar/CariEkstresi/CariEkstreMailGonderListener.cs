/*
 * Callback that passes sender, tag, and the recipients, subject, message and format strings.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariEkstresi
{
    public interface CariEkstreMailGonderListener
    {
        void OnCariEkstreMailGonder(object sender, string tag, string alicilar, string konu, string mesaj, string format);
    }
}
