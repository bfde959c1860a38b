/*
 * Gives managed code access to a Java camera resolution strategy class through JNI, calling into
 * Java and accepting calls back from it. GetIndexOfBestFittingResolution wraps the managed size
 * list as a Java list and invokes the Java virtual method with the screen width and height. The
 * static n_ method receives calls made on the Java side and forwards them to the managed method,
 * through a delegate the registered handler creates once. Class and method lookups all come from
 * the shared static _members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Base.Camera.Resolution
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.resolution']/class[@name='SbMaxAreaResolutionStrategy']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/resolution/SbMaxAreaResolutionStrategy", DoNotGenerateAcw=true)]
	public class SbMaxAreaResolutionStrategy : global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy {
		/// <summary>
		/// One lookup per class of the Java type and its methods; all members below read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/base/camera/resolution/SbMaxAreaResolutionStrategy", typeof (SbMaxAreaResolutionStrategy));

		/// <summary>
		/// Shadows the base class_ref so the handle refers to this Java class rather than the
		/// parent.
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
		/// Along with ThresholdType, gives the level this binding sits at, so dispatch can tell a
		/// managed subclass from this wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used for an existing Java object; transfer decides whether this wrapper owns the given
		/// reference.
		/// </summary>
		protected SbMaxAreaResolutionStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.base.camera.resolution']/class[@name='SbMaxAreaResolutionStrategy']/constructor[@name='SbMaxAreaResolutionStrategy' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SbMaxAreaResolutionStrategy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle exists, a Java object already backs this instance, so creating another
			// is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() allows a managed subclass to be built via its own Java class; SetHandle
			// must come before FinishCreateInstance so the instance is bound when the constructor
			// runs.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register ("getIndexOfBestFittingResolution", "(Ljava/util/List;II)I", "GetGetIndexOfBestFittingResolution_Ljava_util_List_IIHandler")]
		public override unsafe int GetIndexOfBestFittingResolution (global::System.Collections.Generic.IList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size> supported_sizes, int screenWidth, int screenHeight)
		{
			// Creates a Java list for the call; the local reference must be deleted in finally.
			var native_supported_sizes = global::Android.Runtime.JavaList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size>.ToLocalJniHandle (supported_sizes);
			try {
				// Order matches (Ljava/util/List;II): list first, then screen width, then screen
				// height.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_supported_sizes);
				__args [1] = new JniArgumentValue (screenWidth);
				__args [2] = new JniArgumentValue (screenHeight);
				// Virtual dispatch means a Java subclass override is honoured; the int result is
				// passed straight back.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getIndexOfBestFittingResolution.(Ljava/util/List;II)I", this, __args);
				return __rm;
			} finally {
				// Stops the managed list from being collected before the Java call completes.
				global::System.GC.KeepAlive (supported_sizes);
				// Deleted even on an exception, so the local reference table does not grow with
				// each call.
				JNIEnv.DeleteLocalRef (native_supported_sizes);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// The static cache keeps the delegate from being collected and avoids rebuilding it.
		/// </summary>
		static Delegate GetGetIndexOfBestFittingResolution_Ljava_util_List_IIHandler ()
		{
			if (cb_getIndexOfBestFittingResolution_Ljava_util_List_II == null)
				cb_getIndexOfBestFittingResolution_Ljava_util_List_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_I) n_GetIndexOfBestFittingResolution_Ljava_util_List_II);
			return cb_getIndexOfBestFittingResolution_Ljava_util_List_II;
		}

		/// <summary>
		/// Entry from Java: the peer is fetched without taking either reference, and the call goes
		/// through the virtual managed method so overrides apply.
		/// </summary>
		static int n_GetIndexOfBestFittingResolution_Ljava_util_List_II (IntPtr jnienv, IntPtr native__this, IntPtr native_supported_sizes, int screenWidth, int screenHeight)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Resolution.SbMaxAreaResolutionStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __r = global::Android.Runtime.JavaList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size>.FromJniHandle (native_supported_sizes, JniHandleOwnership.DoNotTransfer)!;
			int __result = __this.GetIndexOfBestFittingResolution (__r, screenWidth, screenHeight);
			return __result;
		}
#pragma warning restore 0169
		/// <summary>
		/// Holds the handler delegate; stays null until first requested.
		/// </summary>
		static Delegate cb_getIndexOfBestFittingResolution_Ljava_util_List_II;
	}
}
