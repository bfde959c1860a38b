// Stand-in for Mono.Android's Java.Lang.Throwable and Exception, the binding side: a Java error is a peer too.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Throwable : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

        IntPtr handle;

        public Throwable (IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle (handle, transfer);
        }

        /// <summary>
        /// Zero for a Throwable built with a managed constructor, unlike Android, where it has a
        /// Java peer.
        /// </summary>
        public IntPtr Handle => handle;

        public JniObjectReference PeerReference => new JniObjectReference (handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => typeof (Throwable);

        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            JniHandles.Bind (value, this);
        }

        /// <summary>
        /// Releases nothing here, unlike Android.
        /// </summary>
        public void Dispose ()
        {
        }
    }

    public partial class Exception
    {
        public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}
