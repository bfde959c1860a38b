/*
 * Outcomes 0 to 3; Tamam and BASARILI alias ServisCalisiyor, and ServislereBaglanilamadi aliases
 * ServiseErisilemedi.
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_servis_kontrol_sonuc { AgBaglantisiYok, ServiseErisilemedi, ServisVersiyonuEski, ServisCalisiyor,
        Tamam = ServisCalisiyor, BASARILI = ServisCalisiyor, ServislereBaglanilamadi = ServiseErisilemedi };
}
