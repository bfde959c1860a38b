/*
 * Wraps an existing Java device-profile class whose only bound member is setupCameraParameters.
 * Outgoing calls pass through the shared _members table, which holds this Java class and resolves
 * the method by name and signature. Incoming calls from Java use the cached delegate and
 * n_SetupCameraParameters, which forwards to the virtual managed method so a subclass override can
 * take over.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Base.Camera.Profiles {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='VuzixM100Profile']"
	[Register ("com/evsanix/base/camera/profiles/VuzixM100Profile", DoNotGenerateAcw=true)]
	public partial class VuzixM100Profile : DeviceProfile {

		/// <summary>
		/// Hides the parent's class reference, so lookups through this type yield this Java class.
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
		/// Together with ThresholdType, tells the base wrapper which class and type this binding
		/// stops at, so managed subclasses can be told apart.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says who owns the passed reference.
		/// </summary>
		protected VuzixM100Profile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/VuzixM100Profile", typeof (VuzixM100Profile));

		/// <summary>
		/// Filled on first request and then handed out for every callback from Java.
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
			// DoNotTransfer leaves both references with the Java caller, which owns them for the
			// length of the call.
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Base.Camera.Profiles.VuzixM100Profile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var camParams = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Parameters> (native_camParams, JniHandleOwnership.DoNotTransfer);
			__this.SetupCameraParameters (camParams, exposureBias);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='VuzixM100Profile']/method[@name='setupCameraParameters' and count(parameter)=2 and parameter[1][@type='android.hardware.Camera.Parameters'] and parameter[2][@type='float']]"
		[Register ("setupCameraParameters", "(Landroid/hardware/Camera$Parameters;F)V", "GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler")]
		public override unsafe void SetupCameraParameters (global::Android.Hardware.Camera.Parameters? camParams, float exposureBias)
		{
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (camParams);
			__args [1] = new JniArgumentValue (exposureBias);
			// On a managed subclass this goes non-virtually to this class's Java method, so a base
			// call from an override does not recurse.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setupCameraParameters.(Landroid/hardware/Camera$Parameters;F)V", this, __args);
			// Prevents the parameters wrapper from being collected, and its reference freed, while
			// the Java method still runs.
			GC.KeepAlive (camParams);
		}

	}
}
