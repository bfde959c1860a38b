// Part of the Mono.Android stand-in: one call that the binding made to the Java side, as JniCallLog records it.
using System.Linq;

namespace Java.Interop
{
    public sealed class JniCall
    {
        /// <summary>What kind of call: "new", "virtual", "nonvirtual", "abstract", "static", "get field", "set field".</summary>
        public string Kind { get; }
        /// <summary>The Java class, in JNI form (com/evsanix/barcodepicker/BarcodePicker).</summary>
        public string ClassName { get; }
        /// <summary>The Java member name ("&lt;init&gt;" for a constructor).</summary>
        public string Name { get; }
        /// <summary>The JNI signature of the method or the type of the field.</summary>
        public string Signature { get; }
        /// <summary>The arguments as Java received them: numbers, bools, strings, arrays, managed peers or null.</summary>
        public object [] Arguments { get; }
        /// <summary>The peer whose Java object the call was made on (null for a static call or a constructor).</summary>
        public object Instance { get; }

        public JniCall (string kind, string className, string name, string signature, object [] arguments, object instance)
        {
            Instance = instance;
            Kind = kind;
            ClassName = className;
            Name = name;
            Signature = signature;
            Arguments = arguments;
        }

        public override string ToString ()
        {
            var text = $"{Kind} {ClassName}.{Name} {Signature}";
            return Arguments.Length == 0 ? text : text + "  [" + string.Join (", ", Arguments.Select (Format)) + "]";
        }

        static string Format (object a)
        {
            switch (a) {
            case null: return "null";
            case string s: return "\"" + s + "\"";
            case bool b: return b ? "true" : "false";
            case System.Array arr: return a.GetType ().GetElementType ().Name + "[" + arr.Length + "]";
            case IJavaPeerable p: return a.GetType ().Name;
            default: return System.Convert.ToString (a, System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }
}
