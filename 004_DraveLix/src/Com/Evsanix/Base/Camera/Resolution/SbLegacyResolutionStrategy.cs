/*
 * Gives managed code access to a Java camera resolution strategy class through JNI, in both
 * directions. Managed callers use GetIndexOfBestFittingResolution, which turns the size list into
 * a Java list and calls the Java virtual method. Java callers enter through the static n_ method,
 * whose delegate the registered handler builds and caches. Every path reads the JNI class and
 * method lookups from the one static _members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Base.Camera.Resolution
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.resolution']/class[@name='SbLegacyResolutionStrategy']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/resolution/SbLegacyResolutionStrategy", DoNotGenerateAcw=true)]
	public class SbLegacyResolutionStrategy : global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy {
		/// <summary>
		/// Single per-class lookup of the Java class and its methods, shared by every property and
		/// call below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/base/camera/resolution/SbLegacyResolutionStrategy", typeof (SbLegacyResolutionStrategy));

		/// <summary>
		/// Hides the base class_ref so this type resolves to its own Java class, not the parent's.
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
		/// With ThresholdType, marks this binding's level, so a managed subclass can be told apart
		/// from this wrapper when calls are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected SbLegacyResolutionStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.base.camera.resolution']/class[@name='SbLegacyResolutionStrategy']/constructor[@name='SbLegacyResolutionStrategy' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SbLegacyResolutionStrategy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java object backs this instance, for example when Java
			// built it, so no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass be created through its own Java class; the
			// handle is set before FinishCreateInstance so the instance is bound when the
			// constructor runs.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("getIndexOfBestFittingResolution", "(Ljava/util/List;II)I", "GetGetIndexOfBestFittingResolution_Ljava_util_List_IIHandler")]
		public override unsafe int GetIndexOfBestFittingResolution (global::System.Collections.Generic.IList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size> supported_sizes, int screenWidth, int screenHeight)
		{
			// Builds a Java list from the managed one; its local reference is released in finally.
			var native_supported_sizes = global::Android.Runtime.JavaList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size>.ToLocalJniHandle (supported_sizes);
			try {
				// Argument order follows the signature: the list, then screen width, then screen
				// height.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_supported_sizes);
				__args [1] = new JniArgumentValue (screenWidth);
				__args [2] = new JniArgumentValue (screenHeight);
				// Virtual invocation lets a Java-side override run; its int is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getIndexOfBestFittingResolution.(Ljava/util/List;II)I", this, __args);
				return __rm;
			} finally {
				// Keeps the managed list reachable until the Java call has returned.
				global::System.GC.KeepAlive (supported_sizes);
				// Runs even if the call throws, so repeated calls do not fill the JNI local
				// reference table.
				JNIEnv.DeleteLocalRef (native_supported_sizes);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Built once and held in the static field, so the delegate stays alive and is reused.
		/// </summary>
		static Delegate GetGetIndexOfBestFittingResolution_Ljava_util_List_IIHandler ()
		{
			if (cb_getIndexOfBestFittingResolution_Ljava_util_List_II == null)
				cb_getIndexOfBestFittingResolution_Ljava_util_List_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_I) n_GetIndexOfBestFittingResolution_Ljava_util_List_II);
			return cb_getIndexOfBestFittingResolution_Ljava_util_List_II;
		}

		/// <summary>
		/// Java calls land here: the peer is looked up without taking ownership of either
		/// reference, and the virtual managed method is called so managed overrides run.
		/// </summary>
		static int n_GetIndexOfBestFittingResolution_Ljava_util_List_II (IntPtr jnienv, IntPtr native__this, IntPtr native_supported_sizes, int screenWidth, int screenHeight)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Resolution.SbLegacyResolutionStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __r = global::Android.Runtime.JavaList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size>.FromJniHandle (native_supported_sizes, JniHandleOwnership.DoNotTransfer)!;
			int __result = __this.GetIndexOfBestFittingResolution (__r, screenWidth, screenHeight);
			return __result;
		}
#pragma warning restore 0169
		/// <summary>
		/// Cached handler delegate; null until the first request.
		/// </summary>
		static Delegate cb_getIndexOfBestFittingResolution_Ljava_util_List_II;
	}
}
