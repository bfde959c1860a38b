/*
 * Callback that receives a chosen group code string together with a tag.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariGruplari
{
    public interface CariGrupSecimiListener
    {
        void OnCariGrupSelected(string GrupKodu, string tag);
    }
}
