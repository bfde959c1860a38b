// Stand-in for Java.Interop's JniType: a Java class, known here by its JNI name and a handle.
namespace Java.Interop
{
    public sealed class JniType
    {
        public string Name { get; }
        public JniObjectReference PeerReference { get; }

        public override string ToString () => "class " + Name;

        public JniType (string name)
        {
            Name = name;
            PeerReference = new JniObjectReference (JniHandles.Add (this), JniObjectReferenceType.Global);
        }
    }
}
