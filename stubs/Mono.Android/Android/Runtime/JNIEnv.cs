// Stand-in for Android.Runtime.JNIEnv: the raw JNI calls of Mono.Android. No JVM here: strings and arrays
// handed to Java are kept under a handle, and each Java method call is written to Java.Interop.JniCallLog.
using System;
using Java.Interop;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        sealed class MethodId
        {
            public string ClassName, Name, Signature;
        }

        static readonly JniType ObjectClass = new JniType ("java/lang/Object");

        static string ClassNameOf (IntPtr kls)
        {
            return (JniHandles.Get (kls) as JniType)?.Name ?? "java/lang/Object";
        }

        public static IntPtr StartCreateInstance (string jniClassName, string constructorSignature, params JValue [] constructorParameters)
        {
            Log ("new", jniClassName, "<init>", constructorSignature, constructorParameters);
            return JniHandles.New ();
        }

        public static void FinishCreateInstance (IntPtr instance, string constructorSignature, params JValue [] constructorParameters)
        {
        }

        static unsafe void Log (string kind, string className, string name, string signature, JValue [] args)
        {
            var values = new JniArgumentValue [args?.Length ?? 0];
            for (int i = 0; i < values.Length; i++)
                values [i] = args [i].Value;
            fixed (JniArgumentValue* p = values)
                JniCallLog.Add (kind, className, name, signature, values.Length == 0 ? null : p);
        }

        public static IntPtr GetObjectClass (IntPtr jobject)
        {
            var peer = JniHandles.Get (jobject) as IJavaPeerable;
            return peer?.JniPeerMembers?.JniPeerType.PeerReference.Handle ?? ObjectClass.PeerReference.Handle;
        }

        public static string GetClassNameFromInstance (IntPtr jobject)
        {
            return ClassNameOf (GetObjectClass (jobject)).Replace ('/', '.');
        }

        /// <summary>The Java object is taken to be of the class the binding expects.</summary>
        public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
        {
            // True for any non-zero handle in this stub, whatever the class, while JNI returns
            // false when the object is not an instance of that class.
            return obj != IntPtr.Zero;
        }

        public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
        {
            return JniHandles.Add (new MethodId { ClassName = ClassNameOf (kls), Name = name, Signature = signature });
        }

        static unsafe string Call (IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            var id = JniHandles.Get (jmethod) as MethodId ?? new MethodId { ClassName = "?", Name = "?", Signature = "()V" };
            var count = JniCallLog.CountArguments (id.Signature);
            var values = stackalloc JniArgumentValue [Math.Max (count, 1)];
            for (int i = 0; i < count; i++)
                values [i] = parms [i].Value;
            JniCallLog.Add ("interface", id.ClassName, id.Name, id.Signature, parms == null ? null : values, JniHandles.Get (jobject));
            return id.Signature;
        }

        public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call (jobject, jmethod, parms);

        /// <summary>
        /// Always returns 0 here, where JNI returns the Java method's result.
        /// </summary>
        public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            Call (jobject, jmethod, parms);
            return 0;
        }

        public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            var signature = Call (jobject, jmethod, parms);
            var type = signature.Substring (signature.LastIndexOf (')') + 1);
            // A method returning a String or an array gives the zero handle, that is null, and any
            // other object type a fresh empty handle, whereas JNI returns the object the Java
            // method produced.
            return type == "Ljava/lang/String;" || type.StartsWith ("[") ? IntPtr.Zero : JniHandles.New ();
        }

        public static IntPtr NewString (string text) => JniHandles.Add (text);

        public static string GetString (IntPtr value, JniHandleOwnership transfer)
        {
            var s = JniHandles.Get (value) as string;
            if (transfer == JniHandleOwnership.TransferLocalRef && s != null)
                JniHandles.Remove (value);
            return s;
        }

        public static IntPtr NewArray<T> (T [] array) => array == null ? IntPtr.Zero : JniHandles.Add (array.Clone ());

        public static void CopyArray<T> (IntPtr src, T [] dest)
        {
            if (JniHandles.Get (src) is T [] source)
                Array.Copy (source, dest, Math.Min (source.Length, dest.Length));
        }

        public static void CopyArray<T> (T [] src, IntPtr dest)
        {
            if (JniHandles.Get (dest) is T [] target)
                Array.Copy (src, target, Math.Min (src.Length, target.Length));
        }

        public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            return (JniHandles.Get (array_ptr) as Array)?.Clone () as Array;
        }

        public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

        /// <summary>
        /// Returns the same handle, and DeleteGlobalRef below does nothing, while JNI creates and
        /// frees a separate global reference.
        /// </summary>
        public static IntPtr NewGlobalRef (IntPtr jobject) => jobject;

        public static void DeleteGlobalRef (IntPtr jobject)
        {
        }

        /// <summary>A string, array or collection handed to Java for one call is let go afterwards.</summary>
        public static void DeleteLocalRef (IntPtr jobject)
        {
            var v = JniHandles.Get (jobject);
            if (v is string || v is Array || v is System.Collections.ICollection)
                JniHandles.Remove (jobject);
        }
    }
}
