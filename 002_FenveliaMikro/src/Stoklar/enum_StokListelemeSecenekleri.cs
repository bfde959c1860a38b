namespace Fenvelia.Mikro.Stoklar
{
    public enum enum_StokListelemeSecenekleri
    {
    }
}
