/*
 * Wraps a Java callback class so that tracker events raised in Java reach managed code, and
 * managed calls can reach the Java implementation. Each of the four events has a pair of paths. A
 * static n_ method is the JNI entry point: it finds the managed peer for the Java reference and
 * calls the public virtual method, so a subclass override receives the event. The public virtual
 * method, when not overridden, calls the Java method with the same signature. Each Get…Handler
 * method builds the delegate for its n_ method on first request and caches it in a static field,
 * and the Register attributes name these handlers. Every Java lookup goes through the shared
 * _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='NativeObjectTrackerCallback']"
	[global::Android.Runtime.Register ("com/evsanix/recognition/NativeObjectTrackerCallback", DoNotGenerateAcw=true)]
	public partial class NativeObjectTrackerCallback : global::Java.Lang.Object {

		
		/// <summary>
		/// Peer-member table for the Java class name, bound to this managed type; every constructor
		/// and method call in the class resolves its Java member through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/recognition/NativeObjectTrackerCallback", typeof (global::DraveLix.Android.Recognition.NativeObjectTrackerCallback));
		
		/// <summary>
		/// JNI handle of the Java class itself, not of any instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdClass, reports this binding's managed type and Java class to the
		/// Java.Lang.Object base.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer states whether this peer
		/// takes over the incoming reference.
		/// </summary>
		protected NativeObjectTrackerCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NativeObjectTrackerCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The key "()V" selects the Java no-argument constructor and must match its JNI
			// signature.
			const string __id = "()V";
			
			// The runtime may already have bound a Java object to this peer, and in that case no
			// second Java instance is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creation runs in three steps in this order: StartCreateInstance creates the Java
			// object for the runtime type, SetHandle binds it and takes over the local reference,
			// and FinishCreateInstance completes construction.
			try {
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the onObjectAppeared entry point; it stays null until the handler is
		/// first requested.
		/// </summary>
		static Delegate cb_onObjectAppeared_J;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapped delegate on the first call and returns the same cached instance after
		/// that.
		/// </summary>
		static Delegate GetOnObjectAppeared_JHandler ()
		{
			if (cb_onObjectAppeared_J == null)
				cb_onObjectAppeared_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_OnObjectAppeared_J);
			return cb_onObjectAppeared_J;
		}

		/// <summary>
		/// DoNotTransfer finds or creates the managed peer without taking ownership of
		/// native__this, which belongs to the JNI caller.
		/// </summary>
		static void n_OnObjectAppeared_J (IntPtr jnienv, IntPtr native__this, long trackedOjectHandle)
		{
			global::DraveLix.Android.Recognition.NativeObjectTrackerCallback __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.NativeObjectTrackerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnObjectAppeared (trackedOjectHandle);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the onObjectLost entry point.
		/// </summary>
		static Delegate cb_onObjectLost_II;
		#pragma warning disable 0169
		static Delegate GetOnObjectLost_IIHandler ()
		{
			if (cb_onObjectLost_II == null)
				cb_onObjectLost_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_OnObjectLost_II);
			return cb_onObjectLost_II;
		}

		/// <summary>
		/// Unlike the other events, this one carries two ints (type, then tracking id) instead of a
		/// handle.
		/// </summary>
		static void n_OnObjectLost_II (IntPtr jnienv, IntPtr native__this, int trackedObjectType, int trackingId)
		{
			global::DraveLix.Android.Recognition.NativeObjectTrackerCallback __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.NativeObjectTrackerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnObjectLost (trackedObjectType, trackingId);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the onObjectPredicted entry point.
		/// </summary>
		static Delegate cb_onObjectPredicted_IJF;
		#pragma warning disable 0169
		static Delegate GetOnObjectPredicted_IJFHandler ()
		{
			if (cb_onObjectPredicted_IJF == null)
				cb_onObjectPredicted_IJF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIJF_V) n_OnObjectPredicted_IJF);
			return cb_onObjectPredicted_IJF;
		}

		/// <summary>
		/// Forwards all three values unchanged and in the same order as the Java signature (IJF).
		/// </summary>
		static void n_OnObjectPredicted_IJF (IntPtr jnienv, IntPtr native__this, int trackingId, long quadrilateralHandle, float dt)
		{
			global::DraveLix.Android.Recognition.NativeObjectTrackerCallback __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.NativeObjectTrackerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnObjectPredicted (trackingId, quadrilateralHandle, dt);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the onObjectUpdated entry point.
		/// </summary>
		static Delegate cb_onObjectUpdated_J;
		#pragma warning disable 0169
		static Delegate GetOnObjectUpdated_JHandler ()
		{
			if (cb_onObjectUpdated_J == null)
				cb_onObjectUpdated_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_OnObjectUpdated_J);
			return cb_onObjectUpdated_J;
		}

		/// <summary>
		/// Same lookup-and-dispatch as n_OnObjectAppeared_J, but it routes to OnObjectUpdated.
		/// </summary>
		static void n_OnObjectUpdated_J (IntPtr jnienv, IntPtr native__this, long trackedObjectHandle)
		{
			global::DraveLix.Android.Recognition.NativeObjectTrackerCallback __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.NativeObjectTrackerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnObjectUpdated (trackedObjectHandle);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='NativeObjectTrackerCallback']/method[@name='onObjectAppeared' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("onObjectAppeared", "(J)V", "GetOnObjectAppeared_JHandler")]
		public virtual unsafe void OnObjectAppeared (long trackedOjectHandle)
		{
			// The key has the form "name.signature"; "(J)V" means one long in and no result, and a
			// mismatch with the Java method makes the lookup fail.
			const string __id = "onObjectAppeared.(J)V";
			
			try {
				// The arguments live on the stack only for this call, so nothing has to be freed
				// afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (trackedOjectHandle);
				// Virtual dispatch means a Java subclass override of onObjectAppeared runs instead
				// of the base method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='NativeObjectTrackerCallback']/method[@name='onObjectLost' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("onObjectLost", "(II)V", "GetOnObjectLost_IIHandler")]
		public virtual unsafe void OnObjectLost (int trackedObjectType, int trackingId)
		{
			const string __id = "onObjectLost.(II)V";
			
			try {
				// The slot order must follow "(II)V": type goes in slot 0 and tracking id in slot
				// 1, because swapping them would pass the values reversed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (trackedObjectType);
				__args [1] = new JniArgumentValue (trackingId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='NativeObjectTrackerCallback']/method[@name='onObjectPredicted' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='long'] and parameter[3][@type='float']]"
		[Register ("onObjectPredicted", "(IJF)V", "GetOnObjectPredicted_IJFHandler")]
		public virtual unsafe void OnObjectPredicted (int trackingId, long quadrilateralHandle, float dt)
		{
			const string __id = "onObjectPredicted.(IJF)V";
			
			try {
				// The slots match "(IJF)V" in order: int id, long handle, then float dt.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (trackingId);
				__args [1] = new JniArgumentValue (quadrilateralHandle);
				__args [2] = new JniArgumentValue (dt);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='NativeObjectTrackerCallback']/method[@name='onObjectUpdated' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("onObjectUpdated", "(J)V", "GetOnObjectUpdated_JHandler")]
		public virtual unsafe void OnObjectUpdated (long trackedObjectHandle)
		{
			// Same single-long pattern as OnObjectAppeared, but for onObjectUpdated.
			const string __id = "onObjectUpdated.(J)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (trackedObjectHandle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
