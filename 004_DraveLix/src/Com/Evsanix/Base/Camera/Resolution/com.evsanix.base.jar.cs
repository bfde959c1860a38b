/*
 * Exposes the abstract Java resolution strategy SbResolutionStrategy and its nested Size class to
 * managed code through JNI. Size reads and writes its width and height directly as Java int
 * fields. GetResolution turns the managed list of sizes into a Java list reference, calls the Java
 * method and wraps the returned Size, deleting the temporary reference even if the call throws.
 * GetIndexOfBestFittingResolution is abstract here, and SbResolutionStrategyInvoker implements it
 * for Java objects that have no managed subclass by calling the Java method. The static n_
 * callbacks run the other way, turning Java arguments into managed objects and calling the managed
 * methods, which subclasses may override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Base.Camera.Resolution
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.resolution']/class[@name='SbResolutionStrategy']"
	[global::Android.Runtime.Register ("com/evsanix/base/camera/resolution/SbResolutionStrategy", DoNotGenerateAcw=true)]
	public abstract class SbResolutionStrategy : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.base.camera.resolution']/class[@name='SbResolutionStrategy']/field[@name='INVALID_SIZE']"
		[Register ("INVALID_SIZE")]
		public static global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size InvalidSize {
			// Reads the static INVALID_SIZE field from Java on every access and wraps the result,
			// taking ownership of the local reference; the value is not stored on the managed
			// side.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size>(_members.StaticFields.GetObjectValue ("INVALID_SIZE.Lcom/evsanix/base/camera/resolution/SbResolutionStrategy$Size;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Class handle from _members; new hides the inherited class_ref, so callers get this
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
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
		/// Wraps an existing Java object; the invoker subclass also builds its instances through
		/// this constructor.
		/// </summary>
		protected SbResolutionStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.base.camera.resolution']/class[@name='SbResolutionStrategy']/constructor[@name='SbResolutionStrategy' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SbResolutionStrategy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means the Java object exists, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The no-argument Java constructor takes no arguments, so null is passed; SetHandle
			// adopts the new local reference before FinishCreateInstance runs the constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the getIndexOfBestFittingResolution callback, created on first
		/// request.
		/// </summary>
		static Delegate cb_getIndexOfBestFittingResolution_Ljava_util_List_II;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of GetIndexOfBestFittingResolution; the runtime calls it
		/// to get the delegate it registers for the Java method.
		/// </summary>
		static Delegate GetGetIndexOfBestFittingResolution_Ljava_util_List_IIHandler ()
		{
			if (cb_getIndexOfBestFittingResolution_Ljava_util_List_II == null)
				cb_getIndexOfBestFittingResolution_Ljava_util_List_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_I) n_GetIndexOfBestFittingResolution_Ljava_util_List_II);
			return cb_getIndexOfBestFittingResolution_Ljava_util_List_II;
		}

		/// <summary>
		/// Called from Java: the list handle is wrapped as a JavaList without taking ownership, p1
		/// and p2 pass through unchanged, and the managed result goes back as a plain int.
		/// </summary>
		static int n_GetIndexOfBestFittingResolution_Ljava_util_List_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size> p0 = global::Android.Runtime.JavaList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetIndexOfBestFittingResolution (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.resolution']/class[@name='SbResolutionStrategy']/method[@name='getIndexOfBestFittingResolution' and count(parameter)=3 and parameter[1][@type='java.util.List&lt;com.evsanix.base.camera.resolution.SbResolutionStrategy.Size&gt;'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getIndexOfBestFittingResolution", "(Ljava/util/List;II)I", "GetGetIndexOfBestFittingResolution_Ljava_util_List_IIHandler")]
		public abstract int GetIndexOfBestFittingResolution (global::System.Collections.Generic.IList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size> p0, int p1, int p2);

		/// <summary>
		/// Cached delegate for the getResolution callback, created on first request.
		/// </summary>
		static Delegate cb_getResolution_Landroid_content_Context_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetGetResolution_Landroid_content_Context_Ljava_util_List_Handler ()
		{
			if (cb_getResolution_Landroid_content_Context_Ljava_util_List_ == null)
				cb_getResolution_Landroid_content_Context_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetResolution_Landroid_content_Context_Ljava_util_List_);
			return cb_getResolution_Landroid_content_Context_Ljava_util_List_;
		}

		/// <summary>
		/// Called from Java with a context and a list of sizes; the managed result is handed back
		/// as a new local reference, which Java then owns.
		/// </summary>
		static IntPtr n_GetResolution_Landroid_content_Context_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_supportedSizes)
		{
			global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size> supportedSizes = global::Android.Runtime.JavaList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size>.FromJniHandle (native_supportedSizes, JniHandleOwnership.DoNotTransfer);
			global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size __ret = __this.GetResolution (context, supportedSizes);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.base.camera.resolution']/class[@name='SbResolutionStrategy']/method[@name='getResolution' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List&lt;com.evsanix.base.camera.resolution.SbResolutionStrategy.Size&gt;']"
		[Register ("getResolution", "(Landroid/content/Context;Ljava/util/List;)Lcom/evsanix/base/camera/resolution/SbResolutionStrategy$Size;", "GetGetResolution_Landroid_content_Context_Ljava_util_List_Handler")]
		public virtual unsafe global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size GetResolution (global::Android.Content.Context context, global::System.Collections.Generic.IList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size> supportedSizes)
		{
			// Gets a local reference to a Java list for supportedSizes; this method owns that
			// reference, which is why it is deleted in the finally block.
			IntPtr native_supportedSizes = global::Android.Runtime.JavaList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size>.ToLocalJniHandle (supportedSizes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context becomes a null Java reference instead of throwing here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_supportedSizes);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getResolution.(Landroid/content/Context;Ljava/util/List;)Lcom/evsanix/base/camera/resolution/SbResolutionStrategy$Size;", this, __args);
				// The returned local reference is adopted by the Size wrapper; a null result from
				// Java yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not the Java call throws, so each call releases the list
				// reference it created.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_supportedSizes);
			}
		}

		/// <summary>
		/// Shared by every member of the outer class to look up its methods and static fields.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/base/camera/resolution/SbResolutionStrategy", typeof (SbResolutionStrategy));
		// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.base.camera.resolution']/class[@name='SbResolutionStrategy.Size']"
		[global::Android.Runtime.Register ("com/evsanix/base/camera/resolution/SbResolutionStrategy$Size", DoNotGenerateAcw=true)]
		public sealed class Size : global::Java.Lang.Object {


			/// <summary>
			/// Size has its own table, so field and constructor lookups target the nested Java
			/// class rather than the outer one.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/base/camera/resolution/SbResolutionStrategy$Size", typeof (Size));
			internal static new IntPtr class_ref {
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
			/// Wraps an existing Java Size, for example one returned from GetResolution or
			/// InvalidSize.
			/// </summary>
			internal Size (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.base.camera.resolution']/class[@name='SbResolutionStrategy.Size']/field[@name='height']"
			[Register ("height")]
			public int Height {
				get {
					// Reads the Java int field each time; no copy is kept, so a change made on the
					// Java side is seen at once.
					return _members.InstanceFields.GetInt32Value ("height.I", this);
				}
				set {
					// Writes straight to the Java field, so every holder of the same Java Size
					// sees the new height.
					_members.InstanceFields.SetValue ("height.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.base.camera.resolution']/class[@name='SbResolutionStrategy.Size']/field[@name='width']"
			[Register ("width")]
			public int Width {
				get {
					// Like Height, reads the Java int field on each access.
					return _members.InstanceFields.GetInt32Value ("width.I", this);
				}
				set {
					// Writes straight to the Java width field.
					_members.InstanceFields.SetValue ("width.I", this, value);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.base.camera.resolution']/class[@name='SbResolutionStrategy.Size']/constructor[@name='SbResolutionStrategy.Size' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register (".ctor", "(II)V", "")]
			public unsafe Size (int width, int height) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle already set means the Java object exists, so construction stops here.
				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Width and height are passed in that order to the (II)V constructor, matching the
				// managed parameter order.
				__args [0] = new JniArgumentValue (width);
				__args [1] = new JniArgumentValue (height);
				var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
				// Adopts the new object's local reference before the Java constructor is run by
				// FinishCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
			}

		}
	}

	/// <summary>
	/// Concrete subclass registered to the same Java class, so a Java SbResolutionStrategy with no
	/// managed subclass can still be wrapped and called; it only supplies the abstract method.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/base/camera/resolution/SbResolutionStrategy", DoNotGenerateAcw=true)]
	internal class SbResolutionStrategyInvoker : SbResolutionStrategy {

		public SbResolutionStrategyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returns the invoker's own table instead of the base class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built with the invoker's managed type, so ThresholdType reports
		/// SbResolutionStrategyInvoker rather than the abstract class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/base/camera/resolution/SbResolutionStrategy", typeof (SbResolutionStrategyInvoker));

		[Register ("getIndexOfBestFittingResolution", "(Ljava/util/List;II)I", "GetGetIndexOfBestFittingResolution_Ljava_util_List_IIHandler")]
		public override unsafe int GetIndexOfBestFittingResolution (global::System.Collections.Generic.IList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size> p0, int p1, int p2)
		{
			const string __id = "getIndexOfBestFittingResolution.(Ljava/util/List;II)I";
			// Local reference to a Java list for p0, owned here and deleted in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Evsanix.Base.Camera.Resolution.SbResolutionStrategy.Size>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// There is no managed body to fall back on, so the call always goes to the Java
				// object's own implementation.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				// Keeps p0 alive until the Java call has returned, since only a handle derived
				// from it was passed.
				GC.KeepAlive (p0);
				return __rm;
			} finally {
				// Runs even when the Java call throws, so the list reference is released on every
				// path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}

}
