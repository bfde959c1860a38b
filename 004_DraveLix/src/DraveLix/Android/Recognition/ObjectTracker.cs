/*
 * Wraps a Java tracker class that derives from NativeHandle and is built from a
 * RecognitionContext. It exposes an enabled flag, a map from Java Long keys to TrackedBarcode
 * values, a clear operation, a boolean query and a protected release of a long handle. Each member
 * follows the same two-way pattern. A static n_ entry point lets Java call into the managed peer,
 * and the public or overriding member makes the matching JNI call on the Java object. None of the
 * members cache any state, so every property read or method call crosses into Java through the
 * shared _members table.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='ObjectTracker']"
	[global::Android.Runtime.Register ("com/evsanix/recognition/ObjectTracker", DoNotGenerateAcw=true)]
	public partial class ObjectTracker : global::DraveLix.Android.Recognition.NativeHandle {

		
		/// <summary>
		/// Peer-member table for the tracker's Java class; all constructor, method and property
		/// calls below resolve through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/recognition/ObjectTracker", typeof (global::DraveLix.Android.Recognition.ObjectTracker));
		
		/// <summary>
		/// JNI handle of the tracker's Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's managed type and Java class to the base peer machinery.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps an existing Java tracker reference; transfer states who owns it.
		/// </summary>
		protected ObjectTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Lcom/evsanix/recognition/RecognitionContext;)V", "")]
		public unsafe ObjectTracker (global::DraveLix.Android.Recognition.RecognitionContext context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The key selects the Java constructor that takes one RecognitionContext.
			const string __id = "(Lcom/evsanix/recognition/RecognitionContext;)V";
			
			// A handle that is already set means a Java object already exists for this peer, so
			// construction stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a null reference (IntPtr.Zero), not rejected
				// here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the context's managed peer reachable until the Java constructor has
				// returned, so the handle placed in __args stays valid throughout the call.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the isEnabled entry point.
		/// </summary>
		static Delegate cb_isEnabled;
		#pragma warning disable 0169
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Lets Java read the flag through the managed Enabled property, so a managed override is
		/// honoured.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Recognition.ObjectTracker __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.ObjectTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Enabled;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setEnabled entry point.
		/// </summary>
		static Delegate cb_setEnabled_Z;
		#pragma warning disable 0169
		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		/// <summary>
		/// Lets Java write the flag through the managed Enabled setter.
		/// </summary>
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::DraveLix.Android.Recognition.ObjectTracker __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.ObjectTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Enabled = enabled;
		}
		#pragma warning restore 0169

		/// <summary>
		/// The getter and setter each make one JNI call and keep no managed copy, so a read always
		/// reflects the Java object's current state.
		/// </summary>
		public virtual unsafe bool Enabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='ObjectTracker']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				const string __id = "isEnabled.()Z";
			
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='ObjectTracker']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
			set {
				const string __id = "setEnabled.(Z)V";
			
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is packed as the single Z argument of "(Z)V".
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getTrackedBarcodes entry point.
		/// </summary>
		static Delegate cb_getTrackedBarcodes;
		#pragma warning disable 0169
		static Delegate GetGetTrackedBarcodesHandler ()
		{
			if (cb_getTrackedBarcodes == null)
				cb_getTrackedBarcodes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackedBarcodes);
			return cb_getTrackedBarcodes;
		}

		static IntPtr n_GetTrackedBarcodes (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Recognition.ObjectTracker __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.ObjectTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed dictionary into a local JNI reference to a Java map, which is
			// what the JNI caller receives.
			return global::Android.Runtime.JavaDictionary<global::Java.Lang.Long, global::DraveLix.Android.Recognition.TrackedBarcode>.ToLocalJniHandle (__this.TrackedBarcodes);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Read-only; each read returns a new wrapper over the map that the Java method returned.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<global::Java.Lang.Long, global::DraveLix.Android.Recognition.TrackedBarcode> TrackedBarcodes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='ObjectTracker']/method[@name='getTrackedBarcodes' and count(parameter)=0]"
			[Register ("getTrackedBarcodes", "()Ljava/util/Map;", "GetGetTrackedBarcodesHandler")]
			get {
				const string __id = "getTrackedBarcodes.()Ljava/util/Map;";
			
				try {
					// TransferLocalRef hands ownership of the returned local reference to the
					// wrapper, so it is not deleted here.
					return global::Android.Runtime.JavaDictionary<global::Java.Lang.Long, global::DraveLix.Android.Recognition.TrackedBarcode>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the clear entry point.
		/// </summary>
		static Delegate cb_clear;
		#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear;
		}

		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Recognition.ObjectTracker __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.ObjectTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual Clear so a managed override runs.
			__this.Clear ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='ObjectTracker']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			const string __id = "clear.()V";
			
			try {
				// A single void call with no arguments; any effect happens entirely on the Java
				// side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the didSeeNewTrackThenReset entry point.
		/// </summary>
		static Delegate cb_didSeeNewTrackThenReset;
		#pragma warning disable 0169
		static Delegate GetDidSeeNewTrackThenResetHandler ()
		{
			if (cb_didSeeNewTrackThenReset == null)
				cb_didSeeNewTrackThenReset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DidSeeNewTrackThenReset);
			return cb_didSeeNewTrackThenReset;
		}

		static bool n_DidSeeNewTrackThenReset (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Recognition.ObjectTracker __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.ObjectTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DidSeeNewTrackThenReset ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='ObjectTracker']/method[@name='didSeeNewTrackThenReset' and count(parameter)=0]"
		[Register ("didSeeNewTrackThenReset", "()Z", "GetDidSeeNewTrackThenResetHandler")]
		public virtual unsafe bool DidSeeNewTrackThenReset ()
		{
			const string __id = "didSeeNewTrackThenReset.()Z";
			
			try {
				// The result comes straight from the Java method, and this wrapper keeps no
				// managed state that could change it.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the release entry point.
		/// </summary>
		static Delegate cb_release_J;
		#pragma warning disable 0169
		static Delegate GetRelease_JHandler ()
		{
			if (cb_release_J == null)
				cb_release_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Release_J);
			return cb_release_J;
		}

		/// <summary>
		/// Routes a Java release(long) call to the managed Release override.
		/// </summary>
		static void n_Release_J (IntPtr jnienv, IntPtr native__this, long handle)
		{
			global::DraveLix.Android.Recognition.ObjectTracker __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.ObjectTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release (handle);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='ObjectTracker']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("release", "(J)V", "GetRelease_JHandler")]
		protected override unsafe void Release (long handle)
		{
			// Overrides NativeHandle's release and passes the long handle unchanged to the Java
			// method with signature "(J)V".
			const string __id = "release.(J)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
