// Stand-in for Xamarin.Essentials.OpenFileRequest: which file to open in another app.
namespace Xamarin.Essentials
{
    public partial class OpenFileRequest
    {
        public OpenFileRequest() { }

        public string Title { get; set; }
        public ReadOnlyFile File { get; set; }
    }
}
