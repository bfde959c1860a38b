namespace Fenvelia.Mikro.Stoklar
{
    public enum enum_StokSiralamaSekli
    {
    }
}
