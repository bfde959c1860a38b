// Stand-in for Mono.Android's Java.Lang.Throwable and Java.Lang.Exception: Java errors seen from C#.
namespace Java.Lang
{
    public partial class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }

    public partial class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }
}
