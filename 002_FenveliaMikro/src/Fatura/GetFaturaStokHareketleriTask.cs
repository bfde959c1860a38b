namespace Fenvelia.Mikro.Fatura
{
    public class GetFaturaStokHareketleriTask
    {
    }
}
