// Stand-in for Java.Interop's JniPeerMembers: the binding's way into a Java class's constructors, methods and fields.
// No JVM here: each call is written to JniCallLog and answers a default (0, false, null, or a fresh Java object).
using System;

namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
            : this (jniPeerTypeName, managedPeerType, false)
        {
        }

        /// <summary>
        /// The isInterface argument is ignored here, while Java.Interop keeps it for its member
        /// lookups.
        /// </summary>
        public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            // No Java class is looked up here: this JniType only registers a handle, where
            // Java.Interop's JniType finds the class and throws if it is missing.
            JniPeerType = new JniType (jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods (this);
            StaticMethods = new JniStaticMethods (this);
            InstanceFields = new JniInstanceFields (this);
            StaticFields = new JniStaticFields (this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        /// <summary>What a Java method or field of this type answers here: a fresh Java object for a
        /// class or interface type, null for a string or an array.</summary>
        static JniObjectReference DefaultObject (string encodedMember)
        {
            // Example: "getName.()Ljava/lang/String;" yields "Ljava/lang/String;", so the default
            // (handle zero, null to callers); a field "mode.Lcom/x/Mode;" has no ')' and yields a
            // fresh handle.
            var close = encodedMember.LastIndexOf (')');
            var type = close >= 0 ? encodedMember.Substring (close + 1) : encodedMember.Substring (encodedMember.IndexOf ('.') + 1);
            if (type == "Ljava/lang/String;" || type.StartsWith ("["))
                return default;
            // The handle is bound to nothing, so Object.GetObject wraps it in a new peer on each
            // call, unlike Android, where the same Java object gives back the same peer.
            return new JniObjectReference (JniHandles.New ());
        }

        public sealed unsafe class JniInstanceMethods
        {
            readonly JniPeerMembers members;
            internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

            void Log (string kind, string encodedMember, IJavaPeerable self, JniArgumentValue* args)
                => JniCallLog.Add (kind, members.JniPeerTypeName, encodedMember, args, self);

            /// <summary>
            /// Logs the constructor and returns a fresh handle; no Java object is made here, so no
            /// Java constructor can fail.
            /// </summary>
            public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                JniCallLog.Add ("new", members.JniPeerTypeName, "<init>", constructorSignature, parameters);
                return new JniObjectReference (JniHandles.New ());
            }

            /// <summary>
            /// Empty here, while Java.Interop may run the Java constructor in this step.
            /// </summary>
            public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
            }

            /// <summary>
            /// No Java code runs: each call is only logged and answers 0, false or DefaultObject,
            /// so no Java exception is ever thrown, unlike Java.Interop.
            /// </summary>
            public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Log ("virtual", encodedMember, self, parameters);
            public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Log ("virtual", encodedMember, self, parameters); return false; }
            public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Log ("virtual", encodedMember, self, parameters); return 0; }
            public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Log ("virtual", encodedMember, self, parameters); return 0; }
            public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Log ("virtual", encodedMember, self, parameters); return DefaultObject (encodedMember); }

            public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Log ("abstract", encodedMember, self, parameters);
            public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Log ("abstract", encodedMember, self, parameters); return false; }
            public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Log ("abstract", encodedMember, self, parameters); return 0; }
            public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Log ("abstract", encodedMember, self, parameters); return DefaultObject (encodedMember); }
        }

        public sealed unsafe class JniStaticMethods
        {
            readonly JniPeerMembers members;
            internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

            void Log (string encodedMember, JniArgumentValue* args)
                => JniCallLog.Add ("static", members.JniPeerTypeName, encodedMember, args);

            /// <summary>
            /// As with the instance calls, static calls only log and answer defaults.
            /// </summary>
            public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Log (encodedMember, parameters);
            public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) { Log (encodedMember, parameters); return false; }
            public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters) { Log (encodedMember, parameters); return 0; }
            public long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) { Log (encodedMember, parameters); return 0; }
            public float InvokeSingleMethod (string encodedMember, JniArgumentValue* parameters) { Log (encodedMember, parameters); return 0; }
            public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) { Log (encodedMember, parameters); return DefaultObject (encodedMember); }
        }

        public sealed unsafe class JniInstanceFields
        {
            readonly JniPeerMembers members;
            internal JniInstanceFields (JniPeerMembers members) { this.members = members; }

            /// <summary>
            /// Passing null arguments makes the log record no values for a get.
            /// </summary>
            void Get (string encodedMember, IJavaPeerable self) => JniCallLog.Add ("get field", members.JniPeerTypeName, encodedMember, null, self);
            void Set (string encodedMember, IJavaPeerable self, JniArgumentValue value) => JniCallLog.Add ("set field", members.JniPeerTypeName, encodedMember, &value, self);

            public bool GetBooleanValue (string encodedMember, IJavaPeerable self) { Get (encodedMember, self); return false; }
            public int GetInt32Value (string encodedMember, IJavaPeerable self) { Get (encodedMember, self); return 0; }
            public long GetInt64Value (string encodedMember, IJavaPeerable self) { Get (encodedMember, self); return 0; }
            public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) { Get (encodedMember, self); return DefaultObject (encodedMember); }

            public void SetValue (string encodedMember, IJavaPeerable self, bool value) => Set (encodedMember, self, new JniArgumentValue (value));
            public void SetValue (string encodedMember, IJavaPeerable self, int value) => Set (encodedMember, self, new JniArgumentValue (value));
            public void SetValue (string encodedMember, IJavaPeerable self, float value) => Set (encodedMember, self, new JniArgumentValue (value));
            public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) => Set (encodedMember, self, new JniArgumentValue (value));
        }

        public sealed unsafe class JniStaticFields
        {
            readonly JniPeerMembers members;
            internal JniStaticFields (JniPeerMembers members) { this.members = members; }

            void Get (string encodedMember) => JniCallLog.Add ("get static field", members.JniPeerTypeName, encodedMember, null);

            public int GetInt32Value (string encodedMember) { Get (encodedMember); return 0; }
            public JniObjectReference GetObjectValue (string encodedMember) { Get (encodedMember); return DefaultObject (encodedMember); }
        }
    }
}
