/*
 * Twenty-two members in code/name pairs: each even value is a code and the next odd value is its
 * name, e.g. KasaKodu is 6 and KasaAdi is 7.
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_DevExpressRepositoryItemGridLookUpEdit { CariKodu, CariUnvan, StokKodu, StokAdi, HizmetKodu,
                                                          HizmetAdi, KasaKodu, KasaAdi, BankaKodu, BankaAdi, CariPersonelKodu,
                                                          CariPersonelAdi, ProjeKodu, ProjeAdi, SorumlulukMerkeziKodu, SorumlulukMerkeziAdi,
                                                          DemirbasKodu, DemirbasAdi, MasrafKodu, MasrafAdi, PersonelKodu, PersonelAdi }
}
