/*
 * Wraps an existing Java device-profile class that carries a model string field, two string
 * constants, a static settings getter and a setupCameraParameters override. Every member reaches
 * Java through the shared _members table, which resolves fields and methods by name and JNI
 * signature. The MModel property reads and writes the Java field directly, so each access converts
 * between a Java string and a .NET string. Callbacks from Java to setupCameraParameters come back
 * through the cached delegate and n_SetupCameraParameters to the virtual managed method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Base.Camera.Profiles {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='PhaseAfProfile']"
	[Register ("com/evsanix/base/camera/profiles/PhaseAfProfile", DoNotGenerateAcw=true)]
	public partial class PhaseAfProfile : DeviceProfile {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='PhaseAfProfile']/field[@name='MODEL']"
		[Register ("MODEL")]
		public const string Model = "evsanix-phase_af";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='PhaseAfProfile']/field[@name='INITIAL_FOCUS_MODEL']"
		[Register ("INITIAL_FOCUS_MODEL")]
		public const string InitialFocusModel = "evsanix-phase_af-initial_trigger";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='PhaseAfProfile']/field[@name='mModel']"
		[Register ("mModel")]
		protected string? MModel {
			get {
				const string __id = "mModel.Ljava/lang/String;";
				// The field value comes back as a local reference; GetString with TransferLocalRef
				// converts it and releases that reference.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mModel.Ljava/lang/String;";
				// The Java string made here is only needed until SetValue stores it; the field
				// keeps its own reference, so the local one is deleted in finally even when the
				// store throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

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
		/// Together with ThresholdType, tells the base wrapper where this binding's own class ends,
		/// so calls on managed subclasses can be recognised.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer states whether the wrapper takes over
		/// the reference.
		/// </summary>
		protected PhaseAfProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		protected static unsafe DeviceProfile.Settings? Settings {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='PhaseAfProfile']/method[@name='getSettings' and count(parameter)=0]"
			[Register ("getSettings", "()Lcom/evsanix/base/camera/profiles/DeviceProfile$Settings;", "")]
			get {
				const string __id = "getSettings.()Lcom/evsanix/base/camera/profiles/DeviceProfile$Settings;";
				// The null instance marks a static call, and the null argument list reflects the
				// empty parameter list in the signature.
				var __v = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The wrapper takes ownership of the returned local reference; a null Java result
				// yields null.
				return global::Java.Lang.Object.GetObject<Com.Evsanix.Base.Camera.Profiles.DeviceProfile.Settings> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/PhaseAfProfile", typeof (PhaseAfProfile));

		/// <summary>
		/// Created on first request and reused for every later callback from Java.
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
			// Both references are borrowed from the Java caller, so ownership stays with JNI.
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Base.Camera.Profiles.PhaseAfProfile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var camParams = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Parameters> (native_camParams, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a managed subclass's override answers the call from Java.
			__this.SetupCameraParameters (camParams, exposureBias);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='PhaseAfProfile']/method[@name='setupCameraParameters' and count(parameter)=2 and parameter[1][@type='android.hardware.Camera.Parameters'] and parameter[2][@type='float']]"
		[Register ("setupCameraParameters", "(Landroid/hardware/Camera$Parameters;F)V", "GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler")]
		public override unsafe void SetupCameraParameters (global::Android.Hardware.Camera.Parameters? camParams, float exposureBias)
		{
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (camParams);
			__args [1] = new JniArgumentValue (exposureBias);
			// On a managed subclass the Java method is called non-virtually on this class, so a
			// base call from an override does not come back into it.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setupCameraParameters.(Landroid/hardware/Camera$Parameters;F)V", this, __args);
			// Keeps the parameters wrapper, and its Java reference, valid until the Java call
			// returns.
			GC.KeepAlive (camParams);
		}

	}
}
