/*
 * Three menu choices numbered 0 to 2, each also reachable through a snake_case alias with the same
 * value.
 */
namespace Fenvelia.Mikro.Enumler
{    
    public enum enum_rapor_temsilci_gunluk_menu_secenekleri { BaslangicTarihiniDegistir, BitisTarihiniDegistir, YazdirNoktaVuruslu,
        baslangic_tarihini_degistir = BaslangicTarihiniDegistir, bitis_tarihini_degistir = BitisTarihiniDegistir, yazdir_nokta_vuruslu = YazdirNoktaVuruslu }
}
