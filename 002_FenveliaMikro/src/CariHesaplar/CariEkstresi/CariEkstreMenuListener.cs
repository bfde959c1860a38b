/*
 * Holds a one-method menu callback and the enum of choices it reports, along with a tag.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariEkstresi
{
    public interface CariEkstreMenuListener
    {
        void OnCariEkstreMenuSelected(enum_cari_ekstre_menu_secenekleri secenek, string tag);
    }

    /// <summary>
    /// The first eight members are 0 to 7, and the later names alias those values (EkstrePaylasPDF
    /// equals pdf_paylas, 4), so a switch may list only one name of each pair.
    /// </summary>
    public enum enum_cari_ekstre_menu_secenekleri
    {
        BaslangicTarihiniDegistir, BitisTarihiniDegistir, EpostaGonder, NoktaVurusluYazdir, pdf_paylas, xls_paylas, jpg_paylas, csv_paylas,
        // Names the statement page uses for the same choices
        EPostaGonder = EpostaGonder, YazdirirNoktaVurusluText = NoktaVurusluYazdir,
        EkstrePaylasPDF = pdf_paylas, EkstrePaylasXLS = xls_paylas, EkstrePaylasJPG = jpg_paylas, EkstrePaylasCSV = csv_paylas
    }
}
