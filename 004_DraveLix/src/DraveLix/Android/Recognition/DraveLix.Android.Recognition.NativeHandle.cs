/*
 * Lets C# code work with Java NativeHandle objects, whose long mNative and boolean mOwnsHandle
 * fields MNative and MOwnsHandle read and write in place. Destroy, GetHandle and Release calls
 * made from C# go out through _members. The n_ methods and their cached delegates carry calls that
 * start in Java back to the managed object, so managed subclasses can override them. Release is
 * abstract, so a Java object with no managed subclass is wrapped in NativeHandleInvoker, which
 * forwards Release to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='NativeHandle']"
	[global::Android.Runtime.Register ("com/evsanix/recognition/NativeHandle", DoNotGenerateAcw=true)]
	public abstract class NativeHandle : global::Java.Lang.Object {


		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/recognition/NativeHandle", typeof (NativeHandle));

		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		protected unsafe NativeHandle (long handle)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is non-zero here only when the Java object already exists and this managed
			// peer is being attached to it. Returning at that point avoids creating a second Java
			// instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (handle);
				// StartCreateInstance makes the Java object, SetHandle takes over its local
				// reference, and FinishCreateInstance runs the (J)V constructor with the same
				// argument. The handle is set in between so that Java code running during
				// construction already finds this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		protected unsafe NativeHandle (long handle, bool ownsHandle)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (handle);
				__args [1] = new JniArgumentValue (ownsHandle);
				// Same three steps, with "(JZ)V" matching the long and the boolean placed in
				// __args.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Filled once by GetDestroyHandler, the connector named in Destroy's Register attribute,
		/// and reused after that.
		/// </summary>
		static Delegate cb_destroy;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='NativeHandle']/method[@name='destroy' and count(parameter)=0]"
		[global::Android.Runtime.Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			const string __id = "destroy.()V";
			try {
				// If the object's runtime type is a managed subclass rather than the type _members
				// was built for, the Java method is called without virtual dispatch. That way a
				// managed override that calls base does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_getHandle;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='NativeHandle']/method[@name='getHandle' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getHandle", "()J", "GetGetHandleHandler")]
		public virtual unsafe long GetHandle ()
		{
			const string __id = "getHandle.()J";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_release_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='NativeHandle']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("release", "(J)V", "GetRelease_JHandler")]
		protected abstract void Release (long p0);

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='NativeHandle']/field[@name='mNative']"
		[global::Android.Runtime.Register ("mNative")]
		protected long MNative {
			get {
				const string __id = "mNative.J";
				// Each get and set goes straight to the Java field, and nothing is cached on the
				// managed side. "J" is the JNI descriptor for long, and "Z" below is the one for
				// boolean.
				var __v = _members.InstanceFields.GetInt64Value (__id, this);
				return __v;
			}
			set {
				const string __id = "mNative.J";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='NativeHandle']/field[@name='mOwnsHandle']"
		[global::Android.Runtime.Register ("mOwnsHandle")]
		protected bool MOwnsHandle {
			get {
				const string __id = "mOwnsHandle.Z";
				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "mOwnsHandle.Z";
				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without running any Java constructor; transfer decides
		/// whether this object takes that reference over.
		/// </summary>
		protected NativeHandle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate GetDestroyHandler ()
		{
			// Builds the marshaling delegate on first use; every later call returns the same
			// instance.
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_destroy;
		}

		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			// GetObject finds or creates the managed peer for the Java this. DoNotTransfer leaves
			// the reference with the JNI frame that owns it, and the call then lands on a managed
			// override if there is one.
			global::DraveLix.Android.Recognition.NativeHandle __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.NativeHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Destroy ();
		}

		static Delegate GetGetHandleHandler ()
		{
			if (cb_getHandle == null)
				cb_getHandle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetHandle);
			return cb_getHandle;
		}

		static long n_GetHandle (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Recognition.NativeHandle __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.NativeHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetHandle ();
		}

		static Delegate GetRelease_JHandler ()
		{
			if (cb_release_J == null)
				cb_release_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Release_J);
			return cb_release_J;
		}

		static void n_Release_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			// Release has no base body, so this reaches either a subclass override or
			// NativeHandleInvoker.Release.
			global::DraveLix.Android.Recognition.NativeHandle __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.NativeHandle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Release (p0);
		}

	}

	[global::Android.Runtime.Register ("com/evsanix/recognition/NativeHandle", DoNotGenerateAcw=true)]
	internal class NativeHandleInvoker : NativeHandle {
		/// <summary>
		/// Concrete type used to wrap a Java NativeHandle that has no managed subclass, since the
		/// abstract class itself cannot be created.
		/// </summary>
		public NativeHandleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/recognition/NativeHandle", typeof (NativeHandleInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("release", "(J)V", "GetRelease_JHandler")]
		protected override unsafe void Release (long p0)
		{
			const string __id = "release.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// p0 crosses as a jlong. The abstract invoke calls the Java release through normal
				// dispatch, because there is no managed body to fall back on.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
