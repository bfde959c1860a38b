/*
 * Wraps a Java barcode-tracking overlay so C# can give each tracked code an Android view and an
 * offset Point, and carries calls both ways over JNI. Managed calls such as Add, Update, Remove,
 * SetViewForCode and SetOffsetForCode pack their arguments into a JNI argument block and invoke
 * the Java method of the same name through the shared _members table. The static n_ methods
 * receive calls coming from Java, look up the managed wrappers for the raw handles and call the
 * managed virtual methods, so a C# subclass's overrides are reached. The nested Invoker lets C#
 * call a listener implemented in Java, and the Implementor is a Java peer that routes listener
 * callbacks to C# delegate fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Matrixscan
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='ViewBasedMatrixScanOverlay']"
	[global::Android.Runtime.Register ("com/evsanix/matrixscan/ViewBasedMatrixScanOverlay", DoNotGenerateAcw=true)]
	public class ViewBasedMatrixScanOverlay : global::DraveLix.Android.Matrixscan.MatrixScanOverlay, global::Android.Views.View.IOnClickListener {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='ViewBasedMatrixScanOverlay']/field[@name='CENTER']"
		[global::Android.Runtime.RegisterAttribute ("CENTER")]
		public const  int Center = (int) 1;

		/// <summary>
		/// Raw JNI handle of the bound Java class, read from the shared _members table for code
		/// that needs the class handle directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the Java.Interop runtime at this type's cached class and method lookups when it
		/// invokes a method on an instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// wrapper binds; an instance whose runtime type is a different managed type is treated as
		/// a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ViewBasedMatrixScanOverlay (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once for the type and shared by every instance: it resolves the Java class and
		/// caches each method ID on first use, so each __id string below must match the Java
		/// declaration exactly or the lookup fails when that call is first made.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/matrixscan/ViewBasedMatrixScanOverlay", typeof (ViewBasedMatrixScanOverlay));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='ViewBasedMatrixScanOverlay']/field[@name='TOP_EDGE_CENTER']"
		[global::Android.Runtime.RegisterAttribute ("TOP_EDGE_CENTER")]
		public const  int TopEdgeCenter = (int) 0;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='ViewBasedMatrixScanOverlay']/constructor[@name='ViewBasedMatrixScanOverlay' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evsanix.matrixscan.MatrixScan'] and parameter[3][@type='com.evsanix.matrixscan.ViewBasedMatrixScanOverlay.ViewBasedMatrixScanOverlayListener']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/evsanix/matrixscan/MatrixScan;Lcom/evsanix/matrixscan/ViewBasedMatrixScanOverlay$ViewBasedMatrixScanOverlayListener;)V", "")]
		public unsafe ViewBasedMatrixScanOverlay (global::Android.Content.Context context, global::DraveLix.Android.Matrixscan.MatrixScan matrixScan, global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.IViewBasedMatrixScanOverlayListener listener) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// JNI constructor signature, three object parameters and a void return;
			// StartCreateInstance and FinishCreateInstance both look the constructor up by this
			// string.
			const string __id = "(Landroid/content/Context;Lcom/evsanix/matrixscan/MatrixScan;Lcom/evsanix/matrixscan/ViewBasedMatrixScanOverlay$ViewBasedMatrixScanOverlayListener;)V";

			// When the Java object came first and this constructor runs to bind it, Handle is
			// already set; going on would create a second Java instance for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The argument block lives on the stack for this call only; a null argument is passed
			// as a zero handle, which Java receives as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((matrixScan == null) ? IntPtr.Zero : ((global::Java.Lang.Object) matrixScan).Handle);
			__args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			// Passing the runtime type means a C# subclass gets an instance of its own Java class
			// instead of this base class, so calls made from Java reach the managed overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The new instance comes back as a local reference that TransferLocalRef hands to this
			// wrapper; the handle has to be set before FinishCreateInstance runs the Java
			// constructor against this object.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// The Java constructor saw these objects only as raw handles, so each wrapper is kept
			// reachable until here; without this the GC could collect one and release its handle
			// while the call was still running.
			GC.KeepAlive (context);
			GC.KeepAlive (matrixScan);
			GC.KeepAlive (listener);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='ViewBasedMatrixScanOverlay']/constructor[@name='ViewBasedMatrixScanOverlay' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evsanix.matrixscan.MatrixScan'] and parameter[3][@type='com.evsanix.matrixscan.ViewBasedMatrixScanOverlay.ViewBasedMatrixScanOverlayListener'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/evsanix/matrixscan/MatrixScan;Lcom/evsanix/matrixscan/ViewBasedMatrixScanOverlay$ViewBasedMatrixScanOverlayListener;I)V", "")]
		public unsafe ViewBasedMatrixScanOverlay (global::Android.Content.Context context, global::DraveLix.Android.Matrixscan.MatrixScan matrixScan, global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.IViewBasedMatrixScanOverlayListener listener, int viewCenterPoint) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Same signature as the three-argument form plus a trailing I, the JNI code for int.
			const string __id = "(Landroid/content/Context;Lcom/evsanix/matrixscan/MatrixScan;Lcom/evsanix/matrixscan/ViewBasedMatrixScanOverlay$ViewBasedMatrixScanOverlayListener;I)V";

			// Same early return as the three-argument constructor: an already bound Java object
			// must not get a second instance.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((matrixScan == null) ? IntPtr.Zero : ((global::Java.Lang.Object) matrixScan).Handle);
			__args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			// viewCenterPoint is passed to Java unchanged, with no check on the managed side
			// against Center or TopEdgeCenter.
			__args [3] = new JniArgumentValue (viewCenterPoint);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// viewCenterPoint is a plain int that needs no KeepAlive; only the three object
			// arguments do.
			GC.KeepAlive (context);
			GC.KeepAlive (matrixScan);
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// The third Register argument names the static method the runtime calls to get a delegate
		/// when a C# subclass overrides Add; this method itself calls straight into Java.
		/// </summary>
		[global::Android.Runtime.Register ("add", "(Lcom/evsanix/recognition/TrackedBarcode;J)V", "GetAdd_Lcom_evsanix_recognition_TrackedBarcode_JHandler")]
		public override unsafe void Add (global::DraveLix.Android.Recognition.TrackedBarcode code, long id)
		{
			// Java method name and signature joined by a dot, which _members uses as the key for
			// the cached method ID; J is the JNI code for long.
			const string __id = "add.(Lcom/evsanix/recognition/TrackedBarcode;J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((code == null) ? IntPtr.Zero : ((global::Java.Lang.Object) code).Handle);
			__args [1] = new JniArgumentValue (id);
			// For a C# subclass the call goes nonvirtually to this class's Java add, so an
			// override that calls base.Add reaches the Java code instead of looping back into
			// itself; for a plain instance it is an ordinary virtual call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (code);
		}

		/// <summary>
		/// Delegate for the Java-to-C# add callback, created on first request and then reused so
		/// the runtime registers the same delegate each time it asks.
		/// </summary>
		static Delegate cb_add_Lcom_evsanix_recognition_TrackedBarcode_J;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through Add's Register attribute when the runtime binds the Java native
		/// method of a C# subclass; no C# code here calls it.
		/// </summary>
		static Delegate GetAdd_Lcom_evsanix_recognition_TrackedBarcode_JHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_Add so that a managed exception is caught at
			// the boundary and handed to Java instead of crossing into native code.
			if (cb_add_Lcom_evsanix_recognition_TrackedBarcode_J == null)
				cb_add_Lcom_evsanix_recognition_TrackedBarcode_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_Add_Lcom_evsanix_recognition_TrackedBarcode_J);
			return cb_add_Lcom_evsanix_recognition_TrackedBarcode_J;
		}

		/// <summary>
		/// Entry point from Java: native__this and native_code belong to the JNI caller, so both
		/// are looked up with DoNotTransfer and left for JNI to release when the call returns.
		/// </summary>
		static void n_Add_Lcom_evsanix_recognition_TrackedBarcode_J (IntPtr jnienv, IntPtr native__this, IntPtr native_code, long id)
		{
			global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DraveLix.Android.Recognition.TrackedBarcode code = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.TrackedBarcode> (native_code, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual Add, so a C# override runs when one exists.
			__this.Add (code, id);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same cached-delegate scheme for onClick, which the class takes on as
		/// View.IOnClickListener.
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		/// <summary>
		/// Runs when Java calls onClick on an instance of a C# subclass; both handles stay owned by
		/// the JNI caller.
		/// </summary>
		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (view);
		}
#pragma warning restore 0169

		/// <summary>
		/// OnClick is virtual rather than override because it implements View.IOnClickListener
		/// instead of overriding the base overlay.
		/// </summary>
		[global::Android.Runtime.Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View view)
		{
			const string __id = "onClick.(Landroid/view/View;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The clicked view is passed by handle, like the object arguments of the other calls.
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (view);
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# remove callback, built once on first request.
		/// </summary>
		static Delegate cb_remove_J;
#pragma warning disable 0169
		static Delegate GetRemove_JHandler ()
		{
			if (cb_remove_J == null)
				cb_remove_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Remove_J);
			return cb_remove_J;
		}

		/// <summary>
		/// Only the overlay handle needs resolving here; id arrives as a plain long.
		/// </summary>
		static void n_Remove_J (IntPtr jnienv, IntPtr native__this, long id)
		{
			global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Remove (id);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("remove", "(J)V", "GetRemove_JHandler")]
		public override unsafe void Remove (long id)
		{
			// Only a long crosses to Java, so unlike Add there is no object to keep alive after
			// the call.
			const string __id = "remove.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for removeAllAugmentations, reused after the first request.
		/// </summary>
		static Delegate cb_removeAllAugmentations;
#pragma warning disable 0169
		static Delegate GetRemoveAllAugmentationsHandler ()
		{
			if (cb_removeAllAugmentations == null)
				cb_removeAllAugmentations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveAllAugmentations);
			return cb_removeAllAugmentations;
		}

		/// <summary>
		/// Takes no arguments beyond the overlay itself, so the wrapper lookup and the call are
		/// written as one expression.
		/// </summary>
		static void n_RemoveAllAugmentations (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RemoveAllAugmentations ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("removeAllAugmentations", "()V", "GetRemoveAllAugmentationsHandler")]
		public override unsafe void RemoveAllAugmentations ()
		{
			const string __id = "removeAllAugmentations.()V";
			// The Java method has no parameters, so null stands in for the argument block.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for setOffsetForCode, created on first request.
		/// </summary>
		static Delegate cb_setOffsetForCode_Landroid_graphics_Point_J;
#pragma warning disable 0169
		static Delegate GetSetOffsetForCode_Landroid_graphics_Point_JHandler ()
		{
			if (cb_setOffsetForCode_Landroid_graphics_Point_J == null)
				cb_setOffsetForCode_Landroid_graphics_Point_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_SetOffsetForCode_Landroid_graphics_Point_J);
			return cb_setOffsetForCode_Landroid_graphics_Point_J;
		}

		/// <summary>
		/// offset arrives as a handle to an Android Point and is wrapped before the managed method
		/// runs.
		/// </summary>
		static void n_SetOffsetForCode_Landroid_graphics_Point_J (IntPtr jnienv, IntPtr native__this, IntPtr native_offset, long barcodeId)
		{
			global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Point offset = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (native_offset, JniHandleOwnership.DoNotTransfer);
			__this.SetOffsetForCode (offset, barcodeId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual rather than override, like OnClick; the offset and the barcode ID travel to Java
		/// together.
		/// </summary>
		[global::Android.Runtime.Register ("setOffsetForCode", "(Landroid/graphics/Point;J)V", "GetSetOffsetForCode_Landroid_graphics_Point_JHandler")]
		public virtual unsafe void SetOffsetForCode (global::Android.Graphics.Point offset, long barcodeId)
		{
			const string __id = "setOffsetForCode.(Landroid/graphics/Point;J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null offset becomes a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((offset == null) ? IntPtr.Zero : ((global::Java.Lang.Object) offset).Handle);
			__args [1] = new JniArgumentValue (barcodeId);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the Point wrapper alive until the Java call has returned, so its handle is not
			// released during the call.
			GC.KeepAlive (offset);
		}

		/// <summary>
		/// Cached delegate for setViewForCode, created on first request.
		/// </summary>
		static Delegate cb_setViewForCode_Landroid_view_View_J;
#pragma warning disable 0169
		static Delegate GetSetViewForCode_Landroid_view_View_JHandler ()
		{
			if (cb_setViewForCode_Landroid_view_View_J == null)
				cb_setViewForCode_Landroid_view_View_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_SetViewForCode_Landroid_view_View_J);
			return cb_setViewForCode_Landroid_view_View_J;
		}

		/// <summary>
		/// Wraps the incoming view handle and calls the virtual SetViewForCode, which reaches a C#
		/// override when one exists.
		/// </summary>
		static void n_SetViewForCode_Landroid_view_View_J (IntPtr jnienv, IntPtr native__this, IntPtr native_view, long barcodeId)
		{
			global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.SetViewForCode (view, barcodeId);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setViewForCode", "(Landroid/view/View;J)V", "GetSetViewForCode_Landroid_view_View_JHandler")]
		public virtual unsafe void SetViewForCode (global::Android.Views.View view, long barcodeId)
		{
			const string __id = "setViewForCode.(Landroid/view/View;J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [1] = new JniArgumentValue (barcodeId);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the view wrapper reachable through the Java call, for the same reason as in
			// the constructors.
			GC.KeepAlive (view);
		}

		/// <summary>
		/// Cached delegate for the update callback, created on first request.
		/// </summary>
		static Delegate cb_update_Lcom_evsanix_recognition_TrackedBarcode_J;
#pragma warning disable 0169
		static Delegate GetUpdate_Lcom_evsanix_recognition_TrackedBarcode_JHandler ()
		{
			if (cb_update_Lcom_evsanix_recognition_TrackedBarcode_J == null)
				cb_update_Lcom_evsanix_recognition_TrackedBarcode_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_Update_Lcom_evsanix_recognition_TrackedBarcode_J);
			return cb_update_Lcom_evsanix_recognition_TrackedBarcode_J;
		}

		/// <summary>
		/// Same shape as n_Add: both handles stay owned by the JNI caller and the call goes through
		/// the virtual Update.
		/// </summary>
		static void n_Update_Lcom_evsanix_recognition_TrackedBarcode_J (IntPtr jnienv, IntPtr native__this, IntPtr native_code, long id)
		{
			global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DraveLix.Android.Recognition.TrackedBarcode code = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.TrackedBarcode> (native_code, JniHandleOwnership.DoNotTransfer);
			__this.Update (code, id);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("update", "(Lcom/evsanix/recognition/TrackedBarcode;J)V", "GetUpdate_Lcom_evsanix_recognition_TrackedBarcode_JHandler")]
		public override unsafe void Update (global::DraveLix.Android.Recognition.TrackedBarcode code, long id)
		{
			const string __id = "update.(Lcom/evsanix/recognition/TrackedBarcode;J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((code == null) ? IntPtr.Zero : ((global::Java.Lang.Object) code).Handle);
			__args [1] = new JniArgumentValue (id);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (code);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='ViewBasedMatrixScanOverlay']/interface[@name='ViewBasedMatrixScanOverlay.ViewBasedMatrixScanOverlayListener']"
		[global::Android.Runtime.Register ("com/evsanix/matrixscan/ViewBasedMatrixScanOverlay$ViewBasedMatrixScanOverlayListener", DoNotGenerateAcw=true)]
		internal class IViewBasedMatrixScanOverlayListenerInvoker : global::Java.Lang.Object, global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.IViewBasedMatrixScanOverlayListener {
			/// <summary>
			/// Global reference to the concrete Java class of the wrapped listener, taken in the
			/// constructor and released in Dispose; the method IDs below are looked up against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Class handle of the listener interface itself, used by Validate to type-check
			/// incoming handles.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Turns a raw handle into the listener interface through the runtime's object lookup.
			/// </summary>
			public static global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.IViewBasedMatrixScanOverlayListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.IViewBasedMatrixScanOverlayListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle, so an object that does not
			/// implement the listener interface is rejected with InvalidCastException before any
			/// wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.evsanix.matrixscan.ViewBasedMatrixScanOverlay.ViewBasedMatrixScanOverlayListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference; zeroing the field afterwards makes a second
			/// Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IViewBasedMatrixScanOverlayListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass gives a local reference valid only in the current JNI frame, so
				// it is promoted to a global one and the local reference deleted at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for getOffsetForCode, used when Java calls a C# class that
			/// implements the listener.
			/// </summary>
			static Delegate cb_getOffsetForCode_Lcom_evsanix_recognition_TrackedBarcode_J;
#pragma warning disable 0169
			static Delegate GetGetOffsetForCode_Lcom_evsanix_recognition_TrackedBarcode_JHandler ()
			{
				if (cb_getOffsetForCode_Lcom_evsanix_recognition_TrackedBarcode_J == null)
					cb_getOffsetForCode_Lcom_evsanix_recognition_TrackedBarcode_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_L) n_GetOffsetForCode_Lcom_evsanix_recognition_TrackedBarcode_J);
				return cb_getOffsetForCode_Lcom_evsanix_recognition_TrackedBarcode_J;
			}

			/// <summary>
			/// Called from Java to ask a C# listener for an offset; the managed result is turned
			/// into a new local reference, which JNI takes as the return value.
			/// </summary>
			static IntPtr n_GetOffsetForCode_Lcom_evsanix_recognition_TrackedBarcode_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
			{
				global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.IViewBasedMatrixScanOverlayListener __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.IViewBasedMatrixScanOverlayListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::DraveLix.Android.Recognition.TrackedBarcode p0 = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.TrackedBarcode> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetOffsetForCode (p0, p1));
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker instance and found lazily against class_ref, which the
			/// global reference keeps loaded.
			/// </summary>
			IntPtr id_getOffsetForCode_Lcom_evsanix_recognition_TrackedBarcode_J;
			/// <summary>
			/// Calls the Java getOffsetForCode on the wrapped listener; the returned local
			/// reference goes to the new Point wrapper with TransferLocalRef, so the caller holds
			/// no raw reference.
			/// </summary>
			public unsafe global::Android.Graphics.Point GetOffsetForCode (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1)
			{
				if (id_getOffsetForCode_Lcom_evsanix_recognition_TrackedBarcode_J == IntPtr.Zero)
					id_getOffsetForCode_Lcom_evsanix_recognition_TrackedBarcode_J = JNIEnv.GetMethodID (class_ref, "getOffsetForCode", "(Lcom/evsanix/recognition/TrackedBarcode;J)Landroid/graphics/Point;");
				// These calls use JValue and JNIEnv directly instead of _members because the
				// target is the listener's concrete class, which is known only per instance.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getOffsetForCode_Lcom_evsanix_recognition_TrackedBarcode_J, __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_getViewForCode_Lcom_evsanix_recognition_TrackedBarcode_J;
#pragma warning disable 0169
			static Delegate GetGetViewForCode_Lcom_evsanix_recognition_TrackedBarcode_JHandler ()
			{
				if (cb_getViewForCode_Lcom_evsanix_recognition_TrackedBarcode_J == null)
					cb_getViewForCode_Lcom_evsanix_recognition_TrackedBarcode_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_L) n_GetViewForCode_Lcom_evsanix_recognition_TrackedBarcode_J);
				return cb_getViewForCode_Lcom_evsanix_recognition_TrackedBarcode_J;
			}

			/// <summary>
			/// Same route as n_GetOffsetForCode, returning the managed View as a new local
			/// reference.
			/// </summary>
			static IntPtr n_GetViewForCode_Lcom_evsanix_recognition_TrackedBarcode_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
			{
				global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.IViewBasedMatrixScanOverlayListener __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.IViewBasedMatrixScanOverlayListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::DraveLix.Android.Recognition.TrackedBarcode p0 = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.TrackedBarcode> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetViewForCode (p0, p1));
			}
#pragma warning restore 0169

			IntPtr id_getViewForCode_Lcom_evsanix_recognition_TrackedBarcode_J;
			/// <summary>
			/// Same call shape as GetOffsetForCode, but the Java method returns a View.
			/// </summary>
			public unsafe global::Android.Views.View GetViewForCode (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1)
			{
				if (id_getViewForCode_Lcom_evsanix_recognition_TrackedBarcode_J == IntPtr.Zero)
					id_getViewForCode_Lcom_evsanix_recognition_TrackedBarcode_J = JNIEnv.GetMethodID (class_ref, "getViewForCode", "(Lcom/evsanix/recognition/TrackedBarcode;J)Landroid/view/View;");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1);
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getViewForCode_Lcom_evsanix_recognition_TrackedBarcode_J, __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J;
#pragma warning disable 0169
			static Delegate GetOnCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_JHandler ()
			{
				if (cb_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J == null)
					cb_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_OnCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J);
				return cb_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J;
			}

			/// <summary>
			/// Called from Java when a C# listener is told a code was touched; nothing comes back.
			/// </summary>
			static void n_OnCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
			{
				global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.IViewBasedMatrixScanOverlayListener __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.IViewBasedMatrixScanOverlayListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::DraveLix.Android.Recognition.TrackedBarcode p0 = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.TrackedBarcode> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnCodeTouched (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J;
			/// <summary>
			/// A void Java call, so there is no returned reference to take over.
			/// </summary>
			public unsafe void OnCodeTouched (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1)
			{
				if (id_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J == IntPtr.Zero)
					id_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J = JNIEnv.GetMethodID (class_ref, "onCodeTouched", "(Lcom/evsanix/recognition/TrackedBarcode;J)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_J, __args);
			}

			/// <summary>
			/// Separate peer table for the listener interface; its class is what java_class_ref,
			/// and through it Validate, checks against.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/matrixscan/ViewBasedMatrixScanOverlay$ViewBasedMatrixScanOverlayListener", typeof (IViewBasedMatrixScanOverlayListenerInvoker));
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the concrete class instead of the interface, since the invoker's method IDs
			/// come from that class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}

		/// <summary>
		/// Carries the two onCodeTouched arguments to an EventHandler, keeping the p0 and p1 names
		/// the listener methods use.
		/// </summary>
		public class CodeTouchedEventArgs : global::System.EventArgs {

			public CodeTouchedEventArgs (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			public global::DraveLix.Android.Recognition.TrackedBarcode P0 {
				get { return p0; }
			}
			global::DraveLix.Android.Recognition.TrackedBarcode p0;

			public long P1 {
				get { return p1; }
			}
			long p1;
		}

		[global::Android.Runtime.Register ("mono/com/evsanix/matrixscan/ViewBasedMatrixScanOverlay_ViewBasedMatrixScanOverlayListenerImplementor")]
		internal sealed class IViewBasedMatrixScanOverlayListenerImplementor : global::Java.Lang.Object, global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.IViewBasedMatrixScanOverlayListener {

			/// <summary>
			/// Object passed as the sender to OnCodeTouchedHandler; nothing else reads it.
			/// </summary>
			object sender;


			/// <summary>
			/// Builds the Java peer with its no-argument constructor, in the same start-then-finish
			/// order as the overlay constructors.
			/// </summary>
			public IViewBasedMatrixScanOverlayListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evsanix/matrixscan/ViewBasedMatrixScanOverlay_ViewBasedMatrixScanOverlayListenerImplementor", "()V"), 
				JniHandleOwnership.TransferLocalRef) {
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// With no handler set this returns null; copying the field to a local first means a
			/// handler cleared between the check and the call cannot cause a
			/// NullReferenceException.
			/// </summary>
			public global::Android.Graphics.Point GetOffsetForCode (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1)
			{
				var __h = GetOffsetForCodeHandler;
				return __h != null ? __h (p0, p1) : default (global::Android.Graphics.Point);
			}

			public global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.ViewBasedMatrixScanOverlayGetOffsetForCodeHandler GetOffsetForCodeHandler;
			/// <summary>
			/// Same pattern as GetOffsetForCode: the handler answers, or null is returned when none
			/// is set.
			/// </summary>
			public global::Android.Views.View GetViewForCode (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1)
			{
				var __h = GetViewForCodeHandler;
				return __h != null ? __h (p0, p1) : default (global::Android.Views.View);
			}

			public global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.ViewBasedMatrixScanOverlayGetViewForCodeHandler GetViewForCodeHandler;
			/// <summary>
			/// With no handler set the touch is ignored; otherwise each call wraps p0 and p1 in a
			/// new CodeTouchedEventArgs with the stored sender.
			/// </summary>
			public void OnCodeTouched (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1)
			{
				var __h = OnCodeTouchedHandler;
				if (__h != null)
					__h (sender, new global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.CodeTouchedEventArgs (p0, p1));
			}

			public global::System.EventHandler<global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.CodeTouchedEventArgs> OnCodeTouchedHandler;

			/// <summary>
			/// True only when all three handler fields are null, for example after every handler
			/// has been removed.
			/// </summary>
			internal static bool __IsEmpty (global::DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay.IViewBasedMatrixScanOverlayListenerImplementor value)
			{
				return value.GetOffsetForCodeHandler == null && value.GetViewForCodeHandler == null && value.OnCodeTouchedHandler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='ViewBasedMatrixScanOverlay']/interface[@name='ViewBasedMatrixScanOverlay.ViewBasedMatrixScanOverlayListener']"
		[global::Android.Runtime.Register ("com/evsanix/matrixscan/ViewBasedMatrixScanOverlay$ViewBasedMatrixScanOverlayListener", "", "DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay/IViewBasedMatrixScanOverlayListenerInvoker")]
		public interface IViewBasedMatrixScanOverlayListener : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='ViewBasedMatrixScanOverlay']/interface[@name='ViewBasedMatrixScanOverlay.ViewBasedMatrixScanOverlayListener']/method[@name='getOffsetForCode' and count(parameter)=2 and parameter[1][@type='com.evsanix.recognition.TrackedBarcode'] and parameter[2][@type='long']]"
			[global::Android.Runtime.Register ("getOffsetForCode", "(Lcom/evsanix/recognition/TrackedBarcode;J)Landroid/graphics/Point;", "GetGetOffsetForCode_Lcom_evsanix_recognition_TrackedBarcode_JHandler:DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay/IViewBasedMatrixScanOverlayListenerInvoker, TorsaNex")]
			global::Android.Graphics.Point GetOffsetForCode (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='ViewBasedMatrixScanOverlay']/interface[@name='ViewBasedMatrixScanOverlay.ViewBasedMatrixScanOverlayListener']/method[@name='getViewForCode' and count(parameter)=2 and parameter[1][@type='com.evsanix.recognition.TrackedBarcode'] and parameter[2][@type='long']]"
			[global::Android.Runtime.Register ("getViewForCode", "(Lcom/evsanix/recognition/TrackedBarcode;J)Landroid/view/View;", "GetGetViewForCode_Lcom_evsanix_recognition_TrackedBarcode_JHandler:DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay/IViewBasedMatrixScanOverlayListenerInvoker, TorsaNex")]
			global::Android.Views.View GetViewForCode (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.matrixscan']/class[@name='ViewBasedMatrixScanOverlay']/interface[@name='ViewBasedMatrixScanOverlay.ViewBasedMatrixScanOverlayListener']/method[@name='onCodeTouched' and count(parameter)=2 and parameter[1][@type='com.evsanix.recognition.TrackedBarcode'] and parameter[2][@type='long']]"
			[global::Android.Runtime.Register ("onCodeTouched", "(Lcom/evsanix/recognition/TrackedBarcode;J)V", "GetOnCodeTouched_Lcom_evsanix_recognition_TrackedBarcode_JHandler:DraveLix.Android.Matrixscan.ViewBasedMatrixScanOverlay/IViewBasedMatrixScanOverlayListenerInvoker, TorsaNex")]
			void OnCodeTouched (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1);

		}

		/// <summary>
		/// Signature of GetOffsetForCodeHandler, matching the listener method so a lambda can
		/// supply the offset for a tracked code.
		/// </summary>
		public delegate global::Android.Graphics.Point ViewBasedMatrixScanOverlayGetOffsetForCodeHandler (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1);

		/// <summary>
		/// Signature of GetViewForCodeHandler, matching the listener method so a lambda can supply
		/// the view for a tracked code.
		/// </summary>
		public delegate global::Android.Views.View ViewBasedMatrixScanOverlayGetViewForCodeHandler (global::DraveLix.Android.Recognition.TrackedBarcode p0, long p1);
	}
}
