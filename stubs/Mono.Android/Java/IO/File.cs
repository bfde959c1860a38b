// Stand-in for Java.IO.File: a path on the phone's storage.
namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        readonly string path;

        public File(string pathname) { path = pathname; }

        public string Path => path;
        public string AbsolutePath => System.IO.Path.GetFullPath(path);

        public override string ToString() { return path; }
    }
}
