/*
 * Wraps the Java class CarbonMobile5Profile, a DeviceProfile subclass, so managed code can
 * construct it from an Android Context and call setupCameraParameters through JNI. The public
 * constructor creates the Java object and binds its handle to this managed peer.
 * SetupCameraParameters forwards managed calls to the Java method, while the static callback pair
 * lets Java calls reach a managed override. Every member resolves the class and its method IDs
 * through the single static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='CarbonMobile5Profile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/CarbonMobile5Profile", DoNotGenerateAcw=true)]
	public class CarbonMobile5Profile : global::Com.Evsanix.Base.Camera.Profiles.DeviceProfile {

		/// <summary>
		/// Reads the JNI class handle from _members; it is declared new to hide DeviceProfile's
		/// class_ref, so callers get this class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this hands the runtime the Java class handle and managed
		/// type of this class, for comparison with the instance's actual type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the given reference is adopted or
		/// left with the caller.
		/// </summary>
		protected CarbonMobile5Profile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='CarbonMobile5Profile']/constructor[@name='CarbonMobile5Profile' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CarbonMobile5Profile (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is sent to Java as a null reference (IntPtr.Zero) rather than
			// throwing here.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			// Adopts the new local reference as this object's handle before FinishCreateInstance
			// runs the Java constructor on it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			// Only context's raw handle went to Java, so the managed object is kept alive until
			// the constructor call has returned.
			GC.KeepAlive (context);
		}

		/// <summary>
		/// Cached callback delegate, built on the first call to the handler below and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
#pragma warning disable 0169
		static Delegate GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler ()
		{
			if (cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F == null)
				cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F);
			return cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		}

		/// <summary>
		/// Entry point for calls from Java: it looks up the managed peers for this object and
		/// camParams without taking ownership of their references, then calls
		/// SetupCameraParameters, which may be overridden.
		/// </summary>
		static void n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F (IntPtr jnienv, IntPtr native__this, IntPtr native_camParams, float exposureBias)
		{
			global::Com.Evsanix.Base.Camera.Profiles.CarbonMobile5Profile __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Profiles.CarbonMobile5Profile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Hardware.Camera.Parameters camParams = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Parameters> (native_camParams, JniHandleOwnership.DoNotTransfer);
			__this.SetupCameraParameters (camParams, exposureBias);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='CarbonMobile5Profile']/method[@name='setupCameraParameters' and count(parameter)=2 and parameter[1][@type='android.hardware.Camera.Parameters'] and parameter[2][@type='float']]"
		[Register ("setupCameraParameters", "(Landroid/hardware/Camera$Parameters;F)V", "GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler")]
		public override unsafe void SetupCameraParameters (global::Android.Hardware.Camera.Parameters camParams, float exposureBias)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((camParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) camParams).Handle);
			__args [1] = new JniArgumentValue (exposureBias);
			// Calls the Java method by name and signature, passing the parameters handle and the
			// float bias unchanged.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setupCameraParameters.(Landroid/hardware/Camera$Parameters;F)V", this, __args);
			GC.KeepAlive (camParams);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/base/camera/profiles/CarbonMobile5Profile", typeof (CarbonMobile5Profile));
	}
}
