using System.Linq;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.Promosyon
{
    public static class PromosyonTanimiParametreSqlite
    {
        /// <summary>
        /// Checks every loaded promotion (AppBase._PromosyonTanimlari) against the document: it
        /// is eligible when the document holds at least its minimum quantity of the promotion's
        /// stocks, and reaches its target when it holds at least the customer's target quantity.
        /// </summary>
        public static void PromosyonUygunlukKontoluYap(Evrak evrak)
        {
            foreach (PromosyonTanimi promosyon in AppBase._PromosyonTanimlari)
            {
                double miktar = evrak.GetSepetListItems()
                    .Where(s => promosyon.stok_kodlari.Contains(s.Kodu))
                    .Sum(s => s.Siparis != null ? s.Siparis.sip_miktar : s.StokHareketi != null ? s.StokHareketi.sth_miktar : 0);
                promosyon.EvraktakiMiktar = miktar;
                promosyon.promosyon_uygun = miktar > 0 && miktar >= promosyon.MinimumMiktar;
                promosyon.promosyon_hedef_uygun = promosyon.HedefUygula && miktar > 0 && miktar >= promosyon.HedefToplamMinimumMiktarCari;
            }
        }
    }
}
