// Stand-in for Mono.Android's Java.Lang.Object: the base of every Java-backed object. No JVM here.
namespace Java.Lang
{
    public partial class Object : System.IDisposable
    {
        public Object() { }
        public virtual void Dispose() { }
    }
}
