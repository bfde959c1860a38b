/*
 * The three answers Evrak.IsCariSecilebilir gives; each extra name is an alias and compares equal
 * to the value it points to.
 */
namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Answer of Evrak.IsCariSecilebilir.
    /// </summary>
    public enum enum_evrak_cari_secilebilir_sonuc
    {
        Secilebilir = 0,
        SECILEBILIR = Secilebilir,
        OK = Secilebilir,
        EFaturaCarileriSecilemez = 1,
        E_FATURA_CARISI_OLDUGU_ICIN_FATURA_KESEMEZSINIZ = EFaturaCarileriSecilemez,
        PARAMETRELER_GEREGI_SECILEMIYOR = 2
    }
}
