// Stand-in for Xamarin.Essentials.ReadOnlyFile: a file handed to another app.
namespace Xamarin.Essentials
{
    public partial class ReadOnlyFile : FileBase
    {
        public ReadOnlyFile(string fullPath) : base(fullPath) { }
    }
}
