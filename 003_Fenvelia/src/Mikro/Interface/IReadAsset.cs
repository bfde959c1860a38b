using System.IO;

namespace Fenvelia.Mikro.Interface
{
    /// <summary>
    /// Reads a file packed with the app (its assets); given by the platform head (mirarix.velvitra.ReadAsset)
    /// through DependencyService.
    /// </summary>
    public interface IReadAsset
    {
        Stream ReadStreamFromAsset(string filename);
    }
}
