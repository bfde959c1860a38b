/*
 * Three states: Olusturma is 0, Hizmet 1 and Urun 2, so Olusturma is the default.
 */
namespace Fenvelia.Mikro.Evraklar
{
    public enum enum_FaturaOlusturmaDurumu { Olusturma, Hizmet, Urun }
}
