/*
 * Exposes a family of Java camera device profile classes to C# as managed peers. Each class keeps
 * a static JniPeerMembers cache keyed by its Java class name. Each call packs its arguments into a
 * stack-allocated JNI argument array, invokes the Java method through that cache, and then keeps
 * the managed argument wrappers alive until the call has returned. Profiles that override
 * setupCameraParameters also expose a lazily built native callback, so that Java-side calls can
 * reach a managed override, while the invoker class forwards calls on a Java DeviceProfile that
 * has no managed subclass. Constructors that take a Context create the Java object in two steps
 * and attach the handle before the Java constructor body runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='DeviceProfile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/DeviceProfile", DoNotGenerateAcw=true)]
	internal class DeviceProfileInvoker : global::Com.Evsanix.Base.Camera.Profiles.DeviceProfile {

		/// <summary>
		/// Used by the runtime to wrap a Java DeviceProfile instance whose concrete Java class has
		/// no managed counterpart; transfer says whether this wrapper takes over the incoming JNI
		/// reference or only borrows it.
		/// </summary>
		public DeviceProfileInvoker (System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Registered under the Java DeviceProfile class name but with the invoker's managed type,
		/// so class and method IDs resolve on DeviceProfile while the cache still belongs to this
		/// wrapper type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/DeviceProfile", typeof (DeviceProfileInvoker));
		/// <summary>
		/// Returning this cache rather than the base class's makes the inherited members resolve
		/// their JNI lookups through the invoker's registration.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reporting the invoker's own type keeps the runtime treating calls on this wrapper as
		/// calls on the bound Java type, so they dispatch virtually into the Java object.
		/// </summary>
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='DeviceProfile']/method[@name='setupCameraParameters' and count(parameter)=2 and parameter[1][@type='android.hardware.Camera.Parameters'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("setupCameraParameters", "(Landroid/hardware/Camera$Parameters;F)V", "GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler")]
		public override unsafe void SetupCameraParameters (global::Android.Hardware.Camera.Parameters p0, float p1)
		{
			// The member key joins the Java method name with its JNI signature: a
			// Camera.Parameters object and a float, returning void. The cache uses it to look up
			// the method ID only once.
			const string __id = "setupCameraParameters.(Landroid/hardware/Camera$Parameters;F)V";
			try {
				// Two slots, one per parameter in the signature; the buffer lives on the stack and
				// is gone when the method returns, so it must not escape this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null C# Parameters becomes a null JNI reference (IntPtr.Zero), so Java
				// receives null rather than the call failing here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// The abstract-method path always uses virtual dispatch, so whatever concrete Java
				// class sits behind this handle runs its own setupCameraParameters.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Without this, p0 could be collected and its JNI reference released while Java is
				// still using the handle copied into the argument array.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyA8Profile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/GalaxyA8Profile", DoNotGenerateAcw=true)]
	public class GalaxyA8Profile : global::Com.Evsanix.Base.Camera.Profiles.PhaseAfProfile {
		/// <summary>
		/// JNI class reference for the Java GalaxyA8Profile class, taken from the shared member
		/// cache; it is valid as long as that cache holds the type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-type cache of the Java class and its method IDs, created once when the class is
		/// first used and shared by every instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/GalaxyA8Profile", typeof (GalaxyA8Profile));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together tell the runtime which Java class and managed
		/// type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// When a managed subclass of GalaxyA8Profile calls an inherited virtual binding, the
		/// mismatch with this type makes the call go non-virtually to the Java implementation
		/// instead of looping back into the managed override.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// With no public constructor here, C# code obtains instances only by wrapping an existing
		/// Java object through this handle constructor, or from a subclass that chains to it.
		/// </summary>
		protected GalaxyA8Profile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyCorePlusProfile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/GalaxyCorePlusProfile", DoNotGenerateAcw=true)]
	public class GalaxyCorePlusProfile : global::Com.Evsanix.Base.Camera.Profiles.DeviceProfile {
		/// <summary>
		/// JNI class reference for the Java GalaxyCorePlusProfile class, read from the static
		/// member cache.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Caches the Java class and method IDs for GalaxyCorePlusProfile; the constructor, the
		/// static frame-rate helper and setupCameraParameters all resolve through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/GalaxyCorePlusProfile", typeof (GalaxyCorePlusProfile));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that the runtime compares against when it decides how to dispatch
		/// calls on this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// A managed subclass reports a different type from this one, which switches inherited
		/// virtual calls to non-virtual calls on the Java implementation.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without creating a new one; used when Java hands an
		/// instance to C#.
		/// </summary>
		protected GalaxyCorePlusProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyCorePlusProfile']/constructor[@name='GalaxyCorePlusProfile' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe GalaxyCorePlusProfile (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object was created first and this managed peer
			// is being attached to it, so building a second Java object would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			// Creation runs in two phases: StartCreateInstance allocates the Java object for
			// GetType(), which for a managed subclass is its own Java wrapper class, and
			// FinishCreateInstance then runs the Context constructor on it.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// The handle must be attached before FinishCreateInstance, because any Java
				// callback made during the constructor needs to find this managed peer;
				// TransferLocalRef makes the wrapper own and later release the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Holds the Context wrapper alive until both creation phases finish, since only
				// its raw handle was copied into the argument array.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyCorePlusProfile']/method[@name='setPreviewFrameRate' and count(parameter)=3 and parameter[1][@type='android.hardware.Camera.Parameters'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("setPreviewFrameRate", "(Landroid/hardware/Camera$Parameters;IZ)V", "")]
		protected static unsafe void SetPreviewFrameRate (global::Android.Hardware.Camera.Parameters camParams, int maxFramerate, bool ignoreLowerBound)
		{
			// Signature takes a Camera.Parameters, an int and a boolean and returns void; it names
			// a static Java method, so no instance is passed.
			const string __id = "setPreviewFrameRate.(Landroid/hardware/Camera$Parameters;IZ)V";
			try {
				// Three slots for camParams, maxFramerate and ignoreLowerBound, in signature
				// order; reordering them would pass the wrong types to Java.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((camParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) camParams).Handle);
				__args [1] = new JniArgumentValue (maxFramerate);
				__args [2] = new JniArgumentValue (ignoreLowerBound);
				// Static dispatch on GalaxyCorePlusProfile's own Java class; the empty connector
				// in its Register attribute means Java cannot route this method to a managed
				// override.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The Parameters wrapper stays alive only until the static call returns.
				global::System.GC.KeepAlive (camParams);
			}
		}

		// AndroidCallableWrapper Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyCorePlusProfile']/method[@name='setupCameraParameters' and count(parameter)=2 and parameter[1][@type='android.hardware.Camera.Parameters'] and parameter[2][@type='float']]"
		static Delegate cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		/// <summary>
		/// Named in the Register attribute of SetupCameraParameters; the runtime calls it when
		/// registering natives for a managed subclass, and the delegate is built on the first call
		/// and reused for every later one.
		/// </summary>
		static Delegate GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler ()
		{
			if (cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F == null)
				cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F);
			return cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		}

		/// <summary>
		/// Entry point from Java: jnienv and native__this come from the JNI call, and the
		/// Parameters reference is borrowed (DoNotTransfer) because JNI owns it for the duration of
		/// the callback.
		/// </summary>
		static void n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F (IntPtr jnienv, IntPtr native__this, IntPtr native_camParams, float exposureBias)
		{
			// Finds or creates the managed peer for the Java object that received the call.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Profiles.GalaxyCorePlusProfile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var camParams = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Parameters> (native_camParams, JniHandleOwnership.DoNotTransfer);
			// Calling the virtual member lets a managed override run; a plain
			// GalaxyCorePlusProfile forwards back to Java through the method below.
			__this.SetupCameraParameters (camParams, exposureBias);
		}
		/// <summary>
		/// The third Register argument names the handler above, which is how Java calls to
		/// setupCameraParameters are connected to managed code.
		/// </summary>
		[global::Android.Runtime.Register ("setupCameraParameters", "(Landroid/hardware/Camera$Parameters;F)V", "GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler")]
		public override unsafe void SetupCameraParameters (global::Android.Hardware.Camera.Parameters camParams, float exposureBias)
		{
			// Same member key as the callback registration, so both directions refer to one Java
			// method.
			const string __id = "setupCameraParameters.(Landroid/hardware/Camera$Parameters;F)V";
			try {
				// Two arguments: the Parameters handle, or IntPtr.Zero when camParams is null,
				// followed by the float exposureBias.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((camParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) camParams).Handle);
				__args [1] = new JniArgumentValue (exposureBias);
				// Virtual invoke: when this object's type is GalaxyCorePlusProfile itself the Java
				// method is called virtually; from a managed subclass calling base it is called
				// non-virtually, so Java's implementation runs and the managed override is not
				// re-entered.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// camParams must stay reachable until Java has returned from the call.
				global::System.GC.KeepAlive (camParams);
			}
		}

	}
}

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyJ3Profile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/GalaxyJ3Profile", DoNotGenerateAcw=true)]
	public class GalaxyJ3Profile : global::Com.Evsanix.Base.Camera.Profiles.DeviceProfile {
		/// <summary>
		/// JNI class reference for the Java GalaxyJ3Profile class, held by the static cache.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-type cache for GalaxyJ3Profile, resolved against its Java class name.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/GalaxyJ3Profile", typeof (GalaxyJ3Profile));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class that the runtime compares against when choosing the dispatch mode for this
		/// binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that counts as "this binding itself"; any other type derived from it gets
		/// non-virtual base calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// No Context constructor is bound, so instances come only from wrapping an existing Java
		/// object or from a subclass chaining to this constructor.
		/// </summary>
		protected GalaxyJ3Profile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// AndroidCallableWrapper Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyJ3Profile']/method[@name='setupCameraParameters' and count(parameter)=2 and parameter[1][@type='android.hardware.Camera.Parameters'] and parameter[2][@type='float']]"
		static Delegate cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		/// <summary>
		/// Built once and cached in the static field; a managed override of SetupCameraParameters
		/// depends on this handler being found by the name in the Register attribute.
		/// </summary>
		static Delegate GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler ()
		{
			if (cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F == null)
				cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F);
			return cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		}

		/// <summary>
		/// Native-to-managed bridge: both references are borrowed for the duration of the JNI call,
		/// so neither wrapper releases them.
		/// </summary>
		static void n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F (IntPtr jnienv, IntPtr native__this, IntPtr native_camParams, float exposureBias)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Profiles.GalaxyJ3Profile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var camParams = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Parameters> (native_camParams, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a managed subclass's override receives the Java call.
			__this.SetupCameraParameters (camParams, exposureBias);
		}
		/// <summary>
		/// Links the Java method to the handler name above for native registration.
		/// </summary>
		[global::Android.Runtime.Register ("setupCameraParameters", "(Landroid/hardware/Camera$Parameters;F)V", "GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler")]
		public override unsafe void SetupCameraParameters (global::Android.Hardware.Camera.Parameters camParams, float exposureBias)
		{
			// The key must match the Java method's name and signature exactly, or the method ID
			// lookup fails at call time.
			const string __id = "setupCameraParameters.(Landroid/hardware/Camera$Parameters;F)V";
			try {
				// One slot for the Parameters reference and one for the float.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((camParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) camParams).Handle);
				__args [1] = new JniArgumentValue (exposureBias);
				// Called from a managed subclass's base call, this goes non-virtually to
				// GalaxyJ3Profile's Java code; otherwise it dispatches virtually.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Parameters wrapper from being collected mid-call.
				global::System.GC.KeepAlive (camParams);
			}
		}

	}
}

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyNote8Profile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/GalaxyNote8Profile", DoNotGenerateAcw=true)]
	public class GalaxyNote8Profile : global::Com.Evsanix.Base.Camera.Profiles.PhaseAfProfile {
		/// <summary>
		/// JNI class reference for the Java GalaxyNote8Profile class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Static cache of class and method IDs for GalaxyNote8Profile.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/GalaxyNote8Profile", typeof (GalaxyNote8Profile));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class used by the runtime's dispatch check for this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Distinguishes this binding from managed subclasses when inherited virtual calls are
		/// dispatched.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor; it attaches to an existing Java object instead of creating one.
		/// </summary>
		protected GalaxyNote8Profile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyS6EdgeProfile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/GalaxyS6EdgeProfile", DoNotGenerateAcw=true)]
	public class GalaxyS6EdgeProfile : global::Com.Evsanix.Base.Camera.Profiles.PhaseAfProfile {
		/// <summary>
		/// JNI class reference for the Java GalaxyS6EdgeProfile class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-type cache for GalaxyS6EdgeProfile's class and method IDs, filled lazily.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/GalaxyS6EdgeProfile", typeof (GalaxyS6EdgeProfile));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle checked by the runtime when it decides between virtual and non-virtual
		/// calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with the Java class above for the same decision.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor; transfer decides whether the wrapper owns the JNI reference.
		/// </summary>
		protected GalaxyS6EdgeProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyS7ActiveProfile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/GalaxyS7ActiveProfile", DoNotGenerateAcw=true)]
	public class GalaxyS7ActiveProfile : global::Com.Evsanix.Base.Camera.Profiles.DeviceProfile {
		/// <summary>
		/// JNI class reference for the Java GalaxyS7ActiveProfile class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Cache for GalaxyS7ActiveProfile, used by setupCameraParameters and its callback.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/GalaxyS7ActiveProfile", typeof (GalaxyS7ActiveProfile));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class that this binding represents, for the runtime's dispatch check.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// A managed subclass reports a different type, which turns its base calls non-virtual.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Attaches this wrapper to an existing Java object; no public creation path is bound.
		/// </summary>
		protected GalaxyS7ActiveProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// AndroidCallableWrapper Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyS7ActiveProfile']/method[@name='setupCameraParameters' and count(parameter)=2 and parameter[1][@type='android.hardware.Camera.Parameters'] and parameter[2][@type='float']]"
		static Delegate cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		/// <summary>
		/// Returns the cached delegate, creating it on the first request; the runtime looks it up
		/// by name through the Register attribute below.
		/// </summary>
		static Delegate GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler ()
		{
			if (cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F == null)
				cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F);
			return cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		}

		/// <summary>
		/// Receives setupCameraParameters calls from Java and borrows both references without
		/// taking ownership.
		/// </summary>
		static void n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F (IntPtr jnienv, IntPtr native__this, IntPtr native_camParams, float exposureBias)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Profiles.GalaxyS7ActiveProfile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var camParams = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Parameters> (native_camParams, JniHandleOwnership.DoNotTransfer);
			// The virtual call reaches any managed override, or goes back to Java for the bound
			// class itself.
			__this.SetupCameraParameters (camParams, exposureBias);
		}
		/// <summary>
		/// The handler name here must match the static method above for native registration to
		/// succeed.
		/// </summary>
		[global::Android.Runtime.Register ("setupCameraParameters", "(Landroid/hardware/Camera$Parameters;F)V", "GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler")]
		public override unsafe void SetupCameraParameters (global::Android.Hardware.Camera.Parameters camParams, float exposureBias)
		{
			// Member key combining the Java name and the JNI signature for a Parameters and a
			// float.
			const string __id = "setupCameraParameters.(Landroid/hardware/Camera$Parameters;F)V";
			try {
				// Argument order must follow the signature: the Parameters handle first, then the
				// float bias.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((camParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) camParams).Handle);
				__args [1] = new JniArgumentValue (exposureBias);
				// Dispatches virtually on the bound type and non-virtually from a managed
				// subclass, which prevents recursion into the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds camParams until Java returns.
				global::System.GC.KeepAlive (camParams);
			}
		}

	}
}

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyS7Profile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/GalaxyS7Profile", DoNotGenerateAcw=true)]
	public class GalaxyS7Profile : global::Com.Evsanix.Base.Camera.Profiles.PhaseAfProfile {
		/// <summary>
		/// JNI class reference for the Java GalaxyS7Profile class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Static cache for GalaxyS7Profile, resolved from its Java class name on first use.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/GalaxyS7Profile", typeof (GalaxyS7Profile));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class that the runtime's dispatch check compares against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type matched against GetType() to choose the dispatch mode.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor and the only constructor, so instances originate on the Java side.
		/// </summary>
		protected GalaxyS7Profile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyS8Profile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/GalaxyS8Profile", DoNotGenerateAcw=true)]
	public class GalaxyS8Profile : global::Com.Evsanix.Base.Camera.Profiles.PhaseAfProfile {
		/// <summary>
		/// JNI class reference for the Java GalaxyS8Profile class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Cache for GalaxyS8Profile; the static Settings getter resolves getSettings through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/GalaxyS8Profile", typeof (GalaxyS8Profile));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle used in dispatch decisions for this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with the class handle above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; no Context constructor is bound for this profile.
		/// </summary>
		protected GalaxyS8Profile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyS8Profile']/method[@name='getSettings' and count(parameter)=0]"
		protected static unsafe global::Com.Evsanix.Base.Camera.Profiles.DeviceProfile.Settings Settings {
			// Binds to the Java static getSettings, which takes no arguments and returns a
			// DeviceProfile.Settings object.
			[global::Android.Runtime.Register ("getSettings", "()Lcom/evsanix/base/camera/profiles/DeviceProfile$Settings;", "")]
			get {
				const string __id = "getSettings.()Lcom/evsanix/base/camera/profiles/DeviceProfile$Settings;";
				try {
					// Static call with a null argument list, matching the empty parameter list in
					// the signature.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// TransferLocalRef makes the returned wrapper own the local reference from the
					// call; a null Java result gives a zero handle, which GetObject turns into
					// null.
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Profiles.DeviceProfile.Settings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyS9Profile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/GalaxyS9Profile", DoNotGenerateAcw=true)]
	public class GalaxyS9Profile : global::Com.Evsanix.Base.Camera.Profiles.PhaseAfProfile {
		/// <summary>
		/// JNI class reference for the Java GalaxyS9Profile class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-type cache for GalaxyS9Profile's class and method IDs.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/GalaxyS9Profile", typeof (GalaxyS9Profile));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class checked by the runtime when choosing how to dispatch inherited calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type that marks calls as coming from the binding itself rather than from a
		/// subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only constructor; it attaches to a Java object that already exists.
		/// </summary>
		protected GalaxyS9Profile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyTabProProfile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/GalaxyTabProProfile", DoNotGenerateAcw=true)]
	public class GalaxyTabProProfile : global::Com.Evsanix.Base.Camera.Profiles.DeviceProfile {
		/// <summary>
		/// JNI class reference for the Java GalaxyTabProProfile class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Cache for GalaxyTabProProfile, shared by its constructor, callback and
		/// setupCameraParameters.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/GalaxyTabProProfile", typeof (GalaxyTabProProfile));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class for the runtime's dispatch check.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type for the same check; subclasses differ and so make non-virtual base calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Attaches to an existing Java object instead of constructing one.
		/// </summary>
		protected GalaxyTabProProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyTabProProfile']/constructor[@name='GalaxyTabProProfile' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe GalaxyTabProProfile (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If activation from Java already set the handle, the Java object exists and must not
			// be created again.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the runtime type first, then runs its Context
			// constructor; the handle is attached between the two steps.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// Attaching here lets callbacks made during the Java constructor find this peer;
				// the wrapper takes ownership of the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// The Context wrapper must outlive both creation calls that read its handle.
				global::System.GC.KeepAlive (context);
			}
		}

		// AndroidCallableWrapper Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyTabProProfile']/method[@name='setupCameraParameters' and count(parameter)=2 and parameter[1][@type='android.hardware.Camera.Parameters'] and parameter[2][@type='float']]"
		static Delegate cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		/// <summary>
		/// Lazily creates and caches the native callback delegate that is registered for
		/// setupCameraParameters.
		/// </summary>
		static Delegate GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler ()
		{
			if (cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F == null)
				cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F);
			return cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		}

		/// <summary>
		/// Bridge from Java into managed code; the references are borrowed for the call and not
		/// released here.
		/// </summary>
		static void n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F (IntPtr jnienv, IntPtr native__this, IntPtr native_camParams, float exposureBias)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Profiles.GalaxyTabProProfile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var camParams = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Parameters> (native_camParams, JniHandleOwnership.DoNotTransfer);
			// A virtual call so that overrides in managed subclasses receive the Java call.
			__this.SetupCameraParameters (camParams, exposureBias);
		}
		/// <summary>
		/// Connects this override to the handler above for native method registration.
		/// </summary>
		[global::Android.Runtime.Register ("setupCameraParameters", "(Landroid/hardware/Camera$Parameters;F)V", "GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler")]
		public override unsafe void SetupCameraParameters (global::Android.Hardware.Camera.Parameters camParams, float exposureBias)
		{
			// The name and JNI signature must match the Java declaration for the method ID lookup.
			const string __id = "setupCameraParameters.(Landroid/hardware/Camera$Parameters;F)V";
			try {
				// Two arguments: the Parameters handle, or IntPtr.Zero for null, and the float.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((camParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) camParams).Handle);
				__args [1] = new JniArgumentValue (exposureBias);
				// Virtual when the object is exactly GalaxyTabProProfile; non-virtual from a
				// managed subclass, so a base call reaches Java's code.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Parameters wrapper alive across the JNI call.
				global::System.GC.KeepAlive (camParams);
			}
		}

	}
}

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyYProfile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/GalaxyYProfile", DoNotGenerateAcw=true)]
	public class GalaxyYProfile : global::Com.Evsanix.Base.Camera.Profiles.DeviceProfile {
		/// <summary>
		/// JNI class reference for the Java GalaxyYProfile class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Static cache for GalaxyYProfile's class and method IDs.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/GalaxyYProfile", typeof (GalaxyYProfile));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class that the runtime compares against for dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type used for the same dispatch decision.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor; instances come from Java or from subclasses that chain to it.
		/// </summary>
		protected GalaxyYProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// AndroidCallableWrapper Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GalaxyYProfile']/method[@name='setupCameraParameters' and count(parameter)=2 and parameter[1][@type='android.hardware.Camera.Parameters'] and parameter[2][@type='float']]"
		static Delegate cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		/// <summary>
		/// Creates the callback delegate on first request and reuses it afterwards.
		/// </summary>
		static Delegate GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler ()
		{
			if (cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F == null)
				cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F);
			return cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		}

		/// <summary>
		/// Called from Java with borrowed references to the receiver and the Parameters object.
		/// </summary>
		static void n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F (IntPtr jnienv, IntPtr native__this, IntPtr native_camParams, float exposureBias)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Profiles.GalaxyYProfile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var camParams = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Parameters> (native_camParams, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual member so that a managed override runs when one exists.
			__this.SetupCameraParameters (camParams, exposureBias);
		}
		/// <summary>
		/// The handler name ties Java's setupCameraParameters to the callback above.
		/// </summary>
		[global::Android.Runtime.Register ("setupCameraParameters", "(Landroid/hardware/Camera$Parameters;F)V", "GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler")]
		public override unsafe void SetupCameraParameters (global::Android.Hardware.Camera.Parameters camParams, float exposureBias)
		{
			// Member key for the Java method that takes a Parameters and a float and returns void.
			const string __id = "setupCameraParameters.(Landroid/hardware/Camera$Parameters;F)V";
			try {
				// Argument slots in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((camParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) camParams).Handle);
				__args [1] = new JniArgumentValue (exposureBias);
				// Dispatch mode depends on whether GetType() is GalaxyYProfile itself or a managed
				// subclass.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents collection of camParams before the Java call returns.
				global::System.GC.KeepAlive (camParams);
			}
		}

	}
}

namespace Com.Evsanix.Base.Camera.Profiles
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GlassProfile']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/profiles/GlassProfile", DoNotGenerateAcw=true)]
	public class GlassProfile : global::Com.Evsanix.Base.Camera.Profiles.DeviceProfile {
		/// <summary>
		/// JNI class reference for the Java GlassProfile class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Cache for GlassProfile's class and method IDs, including the two-argument constructor.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/base/camera/profiles/GlassProfile", typeof (GlassProfile));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class used by the runtime's dispatch check for this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with that class for virtual versus non-virtual dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; the public constructor below creates a new one.
		/// </summary>
		protected GlassProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GlassProfile']/constructor[@name='GlassProfile' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe GlassProfile (global::Android.Content.Context context, string model) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already-set handle means Java created the object and this peer is only being
			// attached, so construction is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the C# model string into a new Java string local reference that this
			// constructor owns and must release.
			IntPtr native_model = JNIEnv.NewString (model);
			try {
				// Two slots matching the signature: the Context handle, then the Java string for
				// model.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_model);
				// Allocates the Java object for the runtime type before its constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", GetType (), __args);
				// The handle is set before the Java constructor so that callbacks made during it
				// can reach this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the Context and model arguments.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				// The Java string is only needed for the constructor call, so its local reference
				// is deleted whether or not construction succeeds.
				JNIEnv.DeleteLocalRef (native_model);
				// Keeps the Context wrapper alive until both creation steps are done.
				global::System.GC.KeepAlive (context);
			}
		}

		// AndroidCallableWrapper Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.profiles']/class[@name='GlassProfile']/method[@name='setupCameraParameters' and count(parameter)=2 and parameter[1][@type='android.hardware.Camera.Parameters'] and parameter[2][@type='float']]"
		static Delegate cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		/// <summary>
		/// Builds the callback delegate once and returns the cached one on every later call.
		/// </summary>
		static Delegate GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler ()
		{
			if (cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F == null)
				cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLF_V) n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F);
			return cb_setupCameraParameters_Landroid_hardware_Camera_Parameters_F;
		}

		/// <summary>
		/// Entry from Java for setupCameraParameters on a GlassProfile; both references are
		/// borrowed, not owned.
		/// </summary>
		static void n_SetupCameraParameters_Landroid_hardware_Camera_Parameters_F (IntPtr jnienv, IntPtr native__this, IntPtr native_camParams, float exposureBias)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Profiles.GlassProfile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var camParams = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Parameters> (native_camParams, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so managed overrides receive the Java call.
			__this.SetupCameraParameters (camParams, exposureBias);
		}
		/// <summary>
		/// Ties this override to the handler above for native registration.
		/// </summary>
		[global::Android.Runtime.Register ("setupCameraParameters", "(Landroid/hardware/Camera$Parameters;F)V", "GetSetupCameraParameters_Landroid_hardware_Camera_Parameters_FHandler")]
		public override unsafe void SetupCameraParameters (global::Android.Hardware.Camera.Parameters camParams, float exposureBias)
		{
			// Member key for the Parameters-and-float Java method.
			const string __id = "setupCameraParameters.(Landroid/hardware/Camera$Parameters;F)V";
			try {
				// Parameters handle first, then the float, in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((camParams == null) ? IntPtr.Zero : ((global::Java.Lang.Object) camParams).Handle);
				__args [1] = new JniArgumentValue (exposureBias);
				// Non-virtual from a managed subclass, virtual otherwise, so base calls reach
				// Java's GlassProfile code without recursing.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The Parameters wrapper must stay reachable until Java returns.
				global::System.GC.KeepAlive (camParams);
			}
		}

	}
}
