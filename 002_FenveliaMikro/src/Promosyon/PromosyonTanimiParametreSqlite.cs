namespace Fenvelia.Mikro.Promosyon
{
    public class PromosyonTanimiParametreSqlite
    {
    }
}
