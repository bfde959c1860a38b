/*
 * Aktarilmamis is 0, which is also the value an unset field holds, and Aktarilmis is 1;
 * CariKoduGirilmemis through LisansBulunamadi take 2 to 11 in declaration order.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public enum enum_GenelEvrakAktarimDurumu
    {
        Aktarilmamis,
        Aktarilmis,
        CariKoduGirilmemis,
        KapamaHesapKoduGirilmemis,
        SatirlardaSorunVar,
        EvrakVar,
        BeklenmedikHata,
        HesapKoduGirilmemis,
        MiktarSifirdanBuyukOlmali,
        FiyatSifirdanBuyukOlmali,
        EvrakSiraSifirdanBuyukOlmali,
        LisansBulunamadi
    };
}
