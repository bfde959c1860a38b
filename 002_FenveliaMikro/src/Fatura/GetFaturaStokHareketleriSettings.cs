namespace Fenvelia.Mikro.Fatura
{
    public class GetFaturaStokHareketleriSettings
    {
    }
}
