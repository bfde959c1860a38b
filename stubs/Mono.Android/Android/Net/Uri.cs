// Stand-in for Android.Net.Uri: a file:// or content address handed to other apps.
namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object
    {
        public static Uri FromFile(Java.IO.File file) { return new FileUri("file://" + file.AbsolutePath); }

        sealed class FileUri : Uri
        {
            readonly string text;
            public FileUri(string text) { this.text = text; }
            public override string ToString() { return text; }
        }
    }
}
