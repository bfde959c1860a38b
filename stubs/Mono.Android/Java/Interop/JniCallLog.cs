// Part of the Mono.Android stand-in: there is no JVM here, so every Java call made through JniPeerMembers
// or JNIEnv is written to this log (class, member, signature, arguments) and answered with a default.
using System.Collections.Generic;

namespace Java.Interop
{
    public static class JniCallLog
    {
        static readonly List<JniCall> calls = new List<JniCall> ();

        /// <summary>A copy of the calls made so far, oldest first.</summary>
        public static IReadOnlyList<JniCall> Calls {
            get { lock (calls) return calls.ToArray (); }
        }

        public static void Clear ()
        {
            lock (calls) calls.Clear ();
        }

        internal static unsafe void Add (string kind, string className, string encodedMember, JniArgumentValue* args, object instance = null)
        {
            var dot = encodedMember.IndexOf ('.');
            var name = dot < 0 ? encodedMember : encodedMember.Substring (0, dot);
            var signature = dot < 0 ? "" : encodedMember.Substring (dot + 1);
            Add (kind, className, name, signature, args, instance);
        }

        internal static unsafe void Add (string kind, string className, string name, string signature, JniArgumentValue* args, object instance = null)
        {
            var count = args == null ? 0 : CountArguments (signature);
            var values = new object [count];
            for (int i = 0; i < count; i++)
                values [i] = args [i].ToObject ();
            lock (calls)
                calls.Add (new JniCall (kind, className, name, signature, values, instance));
        }

        /// <summary>The number of parameters in a JNI method signature such as (ILjava/lang/String;[B)V.</summary>
        internal static int CountArguments (string signature)
        {
            if (!signature.StartsWith ("("))
                return 1;   // a field being set takes one value
            int n = 0;
            for (int i = 1; i < signature.Length && signature [i] != ')'; i++) {
                while (signature [i] == '[')
                    i++;
                if (signature [i] == 'L')
                    i = signature.IndexOf (';', i);
                n++;
            }
            return n;
        }
    }
}
