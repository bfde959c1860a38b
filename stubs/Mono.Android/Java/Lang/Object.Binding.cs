// Stand-in for Mono.Android's Java.Lang.Object, the binding side: the peer's handle, its member table,
// and GetObject, which finds the managed peer of a handle or wraps the Java object in a new one.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

        // A managed subclass built with Object() gets its Java peer at construction, as on a phone;
        // a bound type's constructor passes a handle (or IntPtr.Zero) to Object(IntPtr, ...) instead.
        IntPtr handle = JniHandles.New ();
        bool bound;

        public Object (IntPtr handle, JniHandleOwnership transfer)
        {
            this.handle = IntPtr.Zero;
            SetHandle (handle, transfer);
        }

        public IntPtr Handle {
            get {
                if (!bound && handle != IntPtr.Zero) {
                    JniHandles.Bind (handle, this);
                    bound = true;
                }
                return handle;
            }
        }

        public JniObjectReference PeerReference => new JniObjectReference (Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => typeof (Object);

        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            bound = false;
            if (value != IntPtr.Zero) {
                JniHandles.Bind (value, this);
                bound = true;
            }
        }

        protected virtual void Dispose (bool disposing)
        {
        }

        public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T> (handle, transfer);
        }

        /// <summary>The peer already bound to the handle, or a new peer of T (or of T's Invoker, for
        /// an interface or abstract class) made with its (IntPtr, JniHandleOwnership) constructor.</summary>
        public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            var existing = JniHandles.Get (handle);
            if (existing is T found)
                return found;
            var type = typeof (T);
            if (type.IsInterface || type.IsAbstract)
                type = type.Assembly.GetType (type.FullName + "Invoker");
            var ctor = type?.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
            return ctor?.Invoke (new object [] { handle, transfer }) as T;
        }
    }
}
