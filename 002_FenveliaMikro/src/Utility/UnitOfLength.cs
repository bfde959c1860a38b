namespace Fenvelia.Mikro.Utility
{
    /// <summary>
    /// The unit CoordinatesDistanceExtensions.DistanceTo answers in.
    /// </summary>
    public enum UnitOfLength
    {
        Kilometers
    }
}
