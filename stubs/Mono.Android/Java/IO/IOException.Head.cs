// Stand-in for Java.IO.IOException: a Java input/output error (a Bluetooth link that fails to open).
namespace Java.IO
{
    public partial class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message) { }
    }
}
