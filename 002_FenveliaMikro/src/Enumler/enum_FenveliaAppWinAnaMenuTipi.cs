/*
 * Seven main-menu entry kinds, from Menu (0) through Diger (6).
 */
namespace Fenvelia.Mikro.Enumler
{
    public enum enum_FenveliaAppWinAnaMenuTipi { Menu, Kart, Evrak, Rapor, Analiz, Grafik, Diger }
}
