// Stand-in for Android.Content.Res.AssetManager: files packed into the app (its Assets folder beside the app's dlls).
using System.IO;

namespace Android.Content.Res
{
    public partial class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(System.AppContext.BaseDirectory, "Assets", fileName));
        }
    }
}
