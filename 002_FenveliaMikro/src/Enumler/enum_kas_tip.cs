/*
 * Hepsi is 100, outside the 0 to 9 kinds, so default(enum_kas_tip) is NakitKasasi; TUMU and the
 * lower-case names are aliases.
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_kas_tip { Hepsi=100, NakitKasasi = 0, CekKasasi, KarsiliksizCekKasasi, SenetKasasi, ProtestoluSenetKasasi, VerilenSenetKasasi, VerilenOdemeEmriKasasi, AlinanOdemeSozuKasasi, KrediKartiKasasi, KrediKartiKomisyonKasasi,
        TUMU = Hepsi, nakit = NakitKasasi, kt_Nakit = NakitKasasi, cek = CekKasasi, senet = SenetKasasi };
}
