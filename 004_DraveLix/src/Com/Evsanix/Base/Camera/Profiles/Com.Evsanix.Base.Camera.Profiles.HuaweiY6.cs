/*
 * Wraps an existing Java device-profile class so managed code can build it from an Android
 * Context, run its static model check and have it apply camera parameters. Outgoing calls cross
 * JNI through the shared _members table, which holds this Java class and resolves the methods by
 * name and signature. Calls from Java to setupCameraParameters come back through a cached
 * delegate. n_SetupCameraParameters turns the raw references into managed objects and calls the
 * virtual SetupCameraParameters, so a managed override runs. Instance methods need the Java
 * instance that the Context constructor binds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Base.Camera.Profiles {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='HuaweiY6']"
	[Register ("com/evsanix/base/camera/profiles/HuaweiY6", DoNotGenerateAcw=true)]
	public partial class HuaweiY6 : DeviceProfile {

		/// <summary>
		/// Hides the base class's value, so code asking this type for its Java class gets this
		/// class and not its parent.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base wrapper which Java class and managed type
		/// this binding stops at, so calls on managed subclasses can be told apart from calls on
		/// this class itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected HuaweiY6 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/HuaweiY6", typeof (HuaweiY6));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='HuaweiY6']/constructor[@name='HuaweiY6' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe HuaweiY6 (global::Android.Content.Context? context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this instance, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (context);
			// GetType() is passed rather than this class, so a managed subclass is created as its
			// own Java type; SetHandle runs between the two steps so the peer is bound before the
			// constructor finishes.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			// Keeps the Context wrapper alive, and its Java reference valid, until the Java
			// constructor has used it.
			GC.KeepAlive (context);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='HuaweiY6']/method[@name='isHuaweiY6' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isHuaweiY6", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsHuaweiY6 (string? model)
		{
			// The new Java string is a local reference, so the finally block deletes it even when
			// the Java call throws.
			IntPtr native_model = JNIEnv.NewString (model);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_model);
				return _members.StaticMethods.InvokeBooleanMethod ("isHuaweiY6.(Ljava/lang/String;)Z", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_model);
			}
		}

		/// <summary>
		/// Filled on first request and then reused; the Register attribute on SetupCameraParameters
		/// names the handler that returns it for calls arriving from Java.
		/// </summary>
		static Delegate? cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
#pragma warning disable 0169
		static Delegate GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler ()
		{
			if (cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F == null)
				cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F);
			return cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		}

		static void n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F (IntPtr jnienv, IntPtr native__this, IntPtr native_camParams, float exposureBias)
		{
			// Both references are borrowed from the Java caller, so DoNotTransfer leaves their
			// ownership with JNI.
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Base.Camera.Profiles.HuaweiY6> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var camParams = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Parameters> (native_camParams, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch here lets a managed subclass's override handle a call that started
			// in Java.
			__this.SetupCameraParameters (camParams, exposureBias);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='HuaweiY6']/method[@name='setupCameraParameters' and count(parameter)=2 and parameter[1][@type='android.hardware.Camera.Parameters'] and parameter[2][@type='float']]"
		[Register ("setupCameraParameters", "(Landroid/hardware/Camera$Parameters;F)V", "GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler")]
		public override unsafe void SetupCameraParameters (global::Android.Hardware.Camera.Parameters? camParams, float exposureBias)
		{
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (camParams);
			__args [1] = new JniArgumentValue (exposureBias);
			// For a managed subclass the Java method is invoked non-virtually on this class, so a
			// base call from an override does not loop back into the override.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setupCameraParameters.(Landroid/hardware/Camera$Parameters;F)V", this, __args);
			// Keeps the parameters wrapper, and its Java reference, alive until the Java call
			// returns.
			GC.KeepAlive (camParams);
		}

	}
}
