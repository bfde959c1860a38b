/*
 * Basket callbacks: five plus-button variants (one of which takes an order type and kind), an item
 * click by position, and a quantity change that passes the new amount and a birim_pntr int.
 */
namespace Fenvelia.Mikro.Evraklar
{
    using Fenvelia.Mikro.Siparis;

    public interface GenelEvrakSepetListener
    {
        void OnSepetArtiClickedStandartGorunum();
        void OnSepetArtiClickedListeGorunum();
        void OnSepetArtiClickedPaket();
        void OnSepetArtiClickedBarkod();
        void OnSepetItemClicked(int Position);
        void OnSepetMiktarChanged(int Position, double yeni_miktar, int birim_pntr);
        void OnSepetArtiClickedSonSiparis(enum_sip_tip SiparisTipi, enum_sip_cins SiparisCinsi);
    }
}
