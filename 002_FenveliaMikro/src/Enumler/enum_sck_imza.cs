/*
 * Tumu is -1, Kendisi 0 and Musterisi 1; kendi_ceki and alinan_cek alias the latter two.
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_sck_imza { Tumu = -1, Kendisi, Musterisi, kendi_ceki = Kendisi, alinan_cek = Musterisi }
}
