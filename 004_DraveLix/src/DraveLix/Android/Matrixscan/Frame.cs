/*
 * Exposes a Java frame object to managed code, so callers can read and set the barcode-tracking
 * data of one frame: the added, removed and updated tracking-id sets, the id-to-tracked-barcode
 * map, the width and height, the image bytes and the scan session. Each public getter and
 * protected setter finds its Java method by name and JNI signature through the shared static
 * _members table, then converts values between Java handles and managed types. In the other
 * direction, each Register attribute names a static Get...Handler that builds a delegate to an n_
 * method once and then reuses it. Given a raw Java handle, that n_ method finds the managed
 * instance and calls the matching virtual member, so a managed subclass can serve calls made from
 * Java. Collections cross the boundary as JavaSet and JavaDictionary wrappers, and byte arrays
 * cross as JNI arrays.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android.Matrixscan
{
	/// <summary>
	/// <para>Frame instance containing information about barcodes tracked in a frame generated either by the camera in the user&apos;s device, or from an image passed by client code.</para>
	/// </summary>
	/// <java-name>
	/// com/evsanix/matrixscan/Frame
	/// </java-name>
	[global::Android.Runtime.Register ("com/evsanix/matrixscan/Frame", DoNotGenerateAcw=true)]
	public class Frame : global::Java.Lang.Object {

		/// <summary>
		/// Every member below forwards to the Java peer through _members. This raw handle of the
		/// Java class com/evsanix/matrixscan/Frame comes from the same peer type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Reads from the static _members table, so it resolves to the same Java class as
				// every method lookup in this type.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <java-name>
		/// JniPeerMembers
		/// </java-name>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the runtime the shared _members table, so base-class calls resolve against
			// com/evsanix/matrixscan/Frame.
			get { return _members; }
		}

		/// <java-name>
		/// ThresholdClass
		/// </java-name>
		protected override IntPtr ThresholdClass {
			// Returns the same handle as class_ref, so the threshold class and the method lookups
			// always refer to one Java class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <java-name>
		/// ThresholdType
		/// </java-name>
		protected override global::System.Type ThresholdType {
			// This is the managed type given to _members when it was built, which is
			// typeof(Frame). It is paired with ThresholdClass above.
			get { return _members.ManagedPeerType; }
		}

		/// <java-name>
		/// Frame
		/// </java-name>
		protected Frame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

#pragma warning disable 0169
		/// <summary>
		/// Each cb_ field starts as null. Its Get...Handler fills it the first time that handler
		/// finds it null, and every later request returns the cached delegate.
		/// </summary>
		static Delegate cb_getAddedIdentifiers;
		static Delegate cb_getHeight;
		static Delegate cb_getRemovedIdentifiers;
		static Delegate cb_getScanSession;
		static Delegate cb_getTrackedCodes;
		static Delegate cb_getUpdatedIdentifiers;
		static Delegate cb_getWidth;
		static Delegate cb_getImageBytes;
		static Delegate cb_setAddedIdentifiers_Ljava_util_Set_;
		static Delegate cb_setHeight_I;
		static Delegate cb_setImageBytes_arrayB;
		static Delegate cb_setRemovedIdentifiers_Ljava_util_Set_;
		static Delegate cb_setScanSession_Lcom_evsanix_barcodepicker_ScanSession_;
		static Delegate cb_setTrackedCodes_Ljava_util_Map_;
		static Delegate cb_setUpdatedIdentifiers_Ljava_util_Set_;
		static Delegate cb_setWidth_I;
#pragma warning restore 0169

		/// <summary>
		/// This is the handler named in the Register attribute of the AddedIdentifiers getter. It
		/// wraps n_GetAddedIdentifiers, which takes the JNI environment and this pointers and
		/// returns a handle, in a delegate that Java calls can reach.
		/// </summary>
		static Delegate GetGetAddedIdentifiersHandler ()
		{
			if (cb_getAddedIdentifiers == null)
				cb_getAddedIdentifiers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAddedIdentifiers);
			return cb_getAddedIdentifiers;
		}

		/// <summary>
		/// Called from Java with a borrowed this pointer, so DoNotTransfer leaves the caller's
		/// reference alone. The managed set is converted into a new local reference, which is
		/// handed back as the return value.
		/// </summary>
		static IntPtr n_GetAddedIdentifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaSet<Java.Lang.Long>.ToLocalJniHandle (__this.AddedIdentifiers);
		}

		/// <summary>
		/// <para>Returns set of tracking ids related to barcodes detected in this frame and which were added to tracking tracking the invocation to onScan for the previous frame.</para>
		/// </summary>
		/// <returns>
		/// <para>addedIdentifiers, the set of identifiers for the barcodes which were added to tracking after invocation to onScan on the previous frame.</para>
		/// </returns>
		/// <java-name>
		/// getAddedIdentifiers
		/// </java-name>
		public unsafe virtual global::System.Collections.Generic.ICollection<global::Java.Lang.Long> AddedIdentifiers {
			// Binds this getter to the Java method getAddedIdentifiers, which takes no arguments
			// and returns a java.util.Set, and names the handler used for calls coming from Java.
			[Register ("getAddedIdentifiers", "()Ljava/util/Set;", "GetGetAddedIdentifiersHandler")]
			get {
			// The key "name.signature" is how _members finds the Java method. A wrong signature
			// here would fail the lookup at call time.
			const string __id = "getAddedIdentifiers.()Ljava/util/Set;";

			// The method takes no arguments, so null is passed for the argument buffer. A virtual
			// call lets a Java subclass's override run.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef gives the local reference from the call to the JavaSet wrapper,
			// which is why no DeleteLocalRef follows.
			return global::Android.Runtime.JavaSet<Java.Lang.Long>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} }

		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// The int result goes straight back to Java with no handle conversion or cleanup.
		/// </summary>
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}

		/// <summary>
		/// <para>getter for property _height in case of Frame constructed context, or height of the frame image in case of session constructed context.</para>
		/// </summary>
		/// <java-name>
		/// getHeight
		/// </java-name>
		public unsafe virtual int Height {
			[Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				const string __id = "getHeight.()I";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
					// The Java int comes back as a plain value, so there is no reference to
					// release.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetRemovedIdentifiersHandler ()
		{
			if (cb_getRemovedIdentifiers == null)
				cb_getRemovedIdentifiers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRemovedIdentifiers);
			return cb_getRemovedIdentifiers;
		}

		/// <summary>
		/// Works like n_GetAddedIdentifiers, but reads RemovedIdentifiers.
		/// </summary>
		static IntPtr n_GetRemovedIdentifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaSet<Java.Lang.Long>.ToLocalJniHandle (__this.RemovedIdentifiers);
		}

		/// <summary>
		/// <para>Returns set of tracking ids related to currently barcodes detected in this frame and which were removed from tracking since the invocation to onScan on the previous frame. If they were detected in the previous frame, they will have tracking instances with state State.OVERLAID.</para>
		/// </summary>
		/// <returns>
		/// <para>removedIdentifiers, the set of identifiers for barcodes which were removed from tracking after the invocation to onscan on the previous frame.</para>
		/// </returns>
		/// <java-name>
		/// getRemovedIdentifiers
		/// </java-name>
		public unsafe virtual global::System.Collections.Generic.ICollection<global::Java.Lang.Long> RemovedIdentifiers {
			[Register ("getRemovedIdentifiers", "()Ljava/util/Set;", "GetGetRemovedIdentifiersHandler")]
			get {
			const string __id = "getRemovedIdentifiers.()Ljava/util/Set;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Ownership of the returned Set's local reference passes to the wrapper, as in
			// AddedIdentifiers.
			return global::Android.Runtime.JavaSet<Java.Lang.Long>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} }

		static Delegate GetGetScanSessionHandler ()
		{
			if (cb_getScanSession == null)
				cb_getScanSession = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetScanSession);
			return cb_getScanSession;
		}

		static IntPtr n_GetScanSession (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed session back into a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.ScanSession);
		}

		/// <summary>
		/// <para>Accessor for property _scanSession.</para>
		/// </summary>
		/// <java-name>
		/// getScanSession
		/// </java-name>
		public unsafe virtual global::DraveLix.Android.IScanSession ScanSession {
			[Register ("getScanSession", "()Lcom/evsanix/barcodepicker/ScanSession;", "GetGetScanSessionHandler")]
			get {
				const string __id = "getScanSession.()Lcom/evsanix/barcodepicker/ScanSession;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Finds or creates a managed IScanSession peer for the returned Java object.
					// TransferLocalRef hands the call's local reference to that lookup.
					return global::Java.Lang.Object.GetObject<global::DraveLix.Android.IScanSession> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetTrackedCodesHandler ()
		{
			if (cb_getTrackedCodes == null)
				cb_getTrackedCodes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackedCodes);
			return cb_getTrackedCodes;
		}

		/// <summary>
		/// Works like the set callbacks, but returns the map as a java.util.Map handle.
		/// </summary>
		static IntPtr n_GetTrackedCodes (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Keys are Java Long tracking ids and values are TrackedBarcode peers, matching the
			// element types of the three id sets.
			return global::Android.Runtime.JavaDictionary<Java.Lang.Long, DraveLix.Android.Recognition.TrackedBarcode>.ToLocalJniHandle (__this.TrackedCodes);
		}

		/// <summary>
		/// <para>Accessor for property _trackedCodes.</para>
		/// </summary>
		/// <java-name>
		/// getTrackedCodes
		/// </java-name>
		public unsafe virtual global::System.Collections.Generic.IDictionary<global::Java.Lang.Long, global::DraveLix.Android.Recognition.TrackedBarcode> TrackedCodes {
			[Register ("getTrackedCodes", "()Ljava/util/Map;", "GetGetTrackedCodesHandler")]
			get {
			const string __id = "getTrackedCodes.()Ljava/util/Map;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The map's local reference goes to the JavaDictionary wrapper, so this getter
			// releases nothing itself.
			return global::Android.Runtime.JavaDictionary<Java.Lang.Long, DraveLix.Android.Recognition.TrackedBarcode>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} }

		static Delegate GetGetUpdatedIdentifiersHandler ()
		{
			if (cb_getUpdatedIdentifiers == null)
				cb_getUpdatedIdentifiers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUpdatedIdentifiers);
			return cb_getUpdatedIdentifiers;
		}

		/// <summary>
		/// Works like n_GetAddedIdentifiers, but reads UpdatedIdentifiers.
		/// </summary>
		static IntPtr n_GetUpdatedIdentifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaSet<Java.Lang.Long>.ToLocalJniHandle (__this.UpdatedIdentifiers);
		}

		/// <summary>
		/// <para>Returns set of tracking ids related to barcodes detected in this frame and which were not added nor removed from tracking on the last invocation to onScan, although their state may have been modified.</para>
		/// </summary>
		/// <returns>
		/// <para>updatedIdentifiers, the set of identifiers for the barcodes which were still being tracked but which were still not added nor removed after the invocation to onScan on the previous frame.</para>
		/// </returns>
		/// <java-name>
		/// getUpdatedIdentifiers
		/// </java-name>
		public unsafe virtual global::System.Collections.Generic.ICollection<global::Java.Lang.Long> UpdatedIdentifiers {
			[Register ("getUpdatedIdentifiers", "()Ljava/util/Set;", "GetGetUpdatedIdentifiersHandler")]
			get {
			const string __id = "getUpdatedIdentifiers.()Ljava/util/Set;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Same ownership handling as the other set getters.
			return global::Android.Runtime.JavaSet<Java.Lang.Long>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} }

		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWidth);
			return cb_getWidth;
		}

		/// <summary>
		/// Returns the managed Width directly to Java as an int.
		/// </summary>
		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}

		/// <summary>
		/// <para>getter for property _width In case of Frame constructed context, or width of the frame image in case of session constructed context.</para>
		/// </summary>
		/// <java-name>
		/// getWidth
		/// </java-name>
		public unsafe virtual int Width {
			[Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()I";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
					// Like Height, the int needs no conversion or cleanup.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetImageBytesHandler ()
		{
			if (cb_getImageBytes == null)
				cb_getImageBytes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageBytes);
			return cb_getImageBytes;
		}

		/// <summary>
		/// Lets Java read image bytes from a managed override of GetImageBytes.
		/// </summary>
		static IntPtr n_GetImageBytes (IntPtr jnienv, IntPtr native__this)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewArray copies the managed bytes into a new Java byte[] and returns its
			// local reference to the caller.
			return JNIEnv.NewArray (__this.GetImageBytes ());
		}

		/// <java-name>
		/// getImageBytes
		/// </java-name>
		[Register ("getImageBytes", "()[B", "GetGetImageBytesHandler")]
		public unsafe virtual byte[] GetImageBytes ()
		{
			const string __id = "getImageBytes.()[B";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java byte[] into a new managed array. Its result is typed as
			// Array, hence the cast. TransferLocalRef releases the returned reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetSetAddedIdentifiers_Ljava_util_Set_Handler ()
		{
			if (cb_setAddedIdentifiers_Ljava_util_Set_ == null)
				cb_setAddedIdentifiers_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAddedIdentifiers_Ljava_util_Set_);
			return cb_setAddedIdentifiers_Ljava_util_Set_;
		}

		/// <summary>
		/// Java passes the set as a borrowed handle, so it is wrapped with DoNotTransfer and the
		/// caller keeps ownership.
		/// </summary>
		static void n_SetAddedIdentifiers_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_addedIdentifiers)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<Java.Lang.Long> addedIdentifiers = global::Android.Runtime.JavaSet<Java.Lang.Long>.FromJniHandle (native_addedIdentifiers, JniHandleOwnership.DoNotTransfer);
			// This dispatches to the virtual SetAddedIdentifiers, so a managed override receives
			// the Java set.
			__this.SetAddedIdentifiers (addedIdentifiers);
		}

		/// <java-name>
		/// setAddedIdentifiers
		/// </java-name>
		[Register ("setAddedIdentifiers", "(Ljava/util/Set;)V", "GetSetAddedIdentifiers_Ljava_util_Set_Handler")]
		protected unsafe virtual void SetAddedIdentifiers (global::System.Collections.Generic.ICollection<global::Java.Lang.Long> addedIdentifiers)
		{
			const string __id = "setAddedIdentifiers.(Ljava/util/Set;)V";
			// Creates a local reference that this method owns until the finally block.
			IntPtr native_addedIdentifiers = global::Android.Runtime.JavaSet<Java.Lang.Long>.ToLocalJniHandle (addedIdentifiers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_addedIdentifiers);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The local reference is deleted whether or not the Java call throws, so no
				// reference is left behind on failure.
				JNIEnv.DeleteLocalRef (native_addedIdentifiers);
				// Keeps the managed collection reachable until the Java call has returned, so it
				// cannot be collected while Java still uses its handle.
				GC.KeepAlive (addedIdentifiers);
			}
		}

		static Delegate GetSetHeight_IHandler ()
		{
			if (cb_setHeight_I == null)
				cb_setHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHeight_I);
			return cb_setHeight_I;
		}

		/// <summary>
		/// The int arrives by value, so only the this pointer needs resolving before the call is
		/// forwarded.
		/// </summary>
		static void n_SetHeight_I (IntPtr jnienv, IntPtr native__this, int height)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHeight (height);
		}

		/// <java-name>
		/// setHeight
		/// </java-name>
		[Register ("setHeight", "(I)V", "GetSetHeight_IHandler")]
		protected unsafe virtual void SetHeight (int height)
		{
			const string __id = "setHeight.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A plain int argument creates no reference, which is why the cleanup block has
				// nothing to release.
				__args [0] = new JniArgumentValue (height);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate GetSetImageBytes_arrayBHandler ()
		{
			if (cb_setImageBytes_arrayB == null)
				cb_setImageBytes_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetImageBytes_arrayB);
			return cb_setImageBytes_arrayB;
		}

		/// <summary>
		/// Bridges a Java setImageBytes call to the managed SetImageBytes.
		/// </summary>
		static void n_SetImageBytes_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_imageBytes)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array's contents into a new managed byte[] without taking ownership
			// of the caller's handle.
			byte[] imageBytes = (byte[]) JNIEnv.GetArray (native_imageBytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetImageBytes (imageBytes);
			// After the override runs, its changes to the managed copy are written back into the
			// caller's Java array. When imageBytes is null there is nothing to copy back.
			if (imageBytes != null)
				JNIEnv.CopyArray (imageBytes, native_imageBytes);
		}

		/// <java-name>
		/// setImageBytes
		/// </java-name>
		[Register ("setImageBytes", "([B)V", "GetSetImageBytes_arrayBHandler")]
		protected unsafe virtual void SetImageBytes (byte[] imageBytes)
		{
			const string __id = "setImageBytes.([B)V";
			// Copies the caller's bytes into a new Java byte[] whose local reference this method
			// holds during the call.
			IntPtr native_imageBytes = JNIEnv.NewArray (imageBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_imageBytes);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// For a non-null array, Java's possibly changed contents are copied back into the
				// caller's array before the reference is released. For example, if the caller
				// passes {1,2,3} and the Java side writes 9 at index 0, the caller sees {9,2,3}
				// afterwards.
				if (imageBytes != null) {
					JNIEnv.CopyArray (native_imageBytes, imageBytes);
					JNIEnv.DeleteLocalRef (native_imageBytes);
					GC.KeepAlive (imageBytes);
				}
			}
		}

		static Delegate GetSetRemovedIdentifiers_Ljava_util_Set_Handler ()
		{
			if (cb_setRemovedIdentifiers_Ljava_util_Set_ == null)
				cb_setRemovedIdentifiers_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRemovedIdentifiers_Ljava_util_Set_);
			return cb_setRemovedIdentifiers_Ljava_util_Set_;
		}

		/// <summary>
		/// Same borrowed-handle pattern as n_SetAddedIdentifiers, but for the removed set.
		/// </summary>
		static void n_SetRemovedIdentifiers_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_removedIdentifiers)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<Java.Lang.Long> removedIdentifiers = global::Android.Runtime.JavaSet<Java.Lang.Long>.FromJniHandle (native_removedIdentifiers, JniHandleOwnership.DoNotTransfer);
			__this.SetRemovedIdentifiers (removedIdentifiers);
		}

		/// <java-name>
		/// setRemovedIdentifiers
		/// </java-name>
		[Register ("setRemovedIdentifiers", "(Ljava/util/Set;)V", "GetSetRemovedIdentifiers_Ljava_util_Set_Handler")]
		protected unsafe virtual void SetRemovedIdentifiers (global::System.Collections.Generic.ICollection<global::Java.Lang.Long> removedIdentifiers)
		{
			const string __id = "setRemovedIdentifiers.(Ljava/util/Set;)V";
			// A local reference is created for the call and released in the finally block below.
			IntPtr native_removedIdentifiers = global::Android.Runtime.JavaSet<Java.Lang.Long>.ToLocalJniHandle (removedIdentifiers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_removedIdentifiers);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_removedIdentifiers);
				// Keeps the managed set alive until the Java call completes.
				GC.KeepAlive (removedIdentifiers);
			}
		}

		static Delegate GetSetScanSession_Lcom_evsanix_barcodepicker_ScanSession_Handler ()
		{
			if (cb_setScanSession_Lcom_evsanix_barcodepicker_ScanSession_ == null)
				cb_setScanSession_Lcom_evsanix_barcodepicker_ScanSession_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetScanSession_Lcom_evsanix_barcodepicker_ScanSession_);
			return cb_setScanSession_Lcom_evsanix_barcodepicker_ScanSession_;
		}

		/// <summary>
		/// Bridges a Java setScanSession call to the managed SetScanSession.
		/// </summary>
		static void n_SetScanSession_Lcom_evsanix_barcodepicker_ScanSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanSession)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps the borrowed Java ScanSession handle to a managed IScanSession peer without
			// taking ownership.
			global::DraveLix.Android.IScanSession scanSession = global::Java.Lang.Object.GetObject<global::DraveLix.Android.IScanSession> (native_scanSession, JniHandleOwnership.DoNotTransfer);
			__this.SetScanSession (scanSession);
		}

		/// <summary>
		/// <para>Modifier for property _scanSession.</para>
		/// </summary>
		/// <java-name>
		/// setScanSession
		/// </java-name>
		[Register ("setScanSession", "(Lcom/evsanix/barcodepicker/ScanSession;)V", "GetSetScanSession_Lcom_evsanix_barcodepicker_ScanSession_Handler")]
		protected unsafe virtual void SetScanSession (global::DraveLix.Android.IScanSession scanSession)
		{
			const string __id = "setScanSession.(Lcom/evsanix/barcodepicker/ScanSession;)V";
			try {
				 JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null session is sent to Java as a zero handle, which Java sees as null. Any
				// other value is cast to Java.Lang.Object to get its handle, so an IScanSession
				// that is not a Java.Lang.Object raises InvalidCastException here.
				__args [0] = new JniArgumentValue ((scanSession == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scanSession).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The session's existing handle is borrowed rather than copied into a new
				// reference, so keeping it alive is the only cleanup needed.
				GC.KeepAlive (scanSession);
			}
		}

		static Delegate GetSetTrackedCodes_Ljava_util_Map_Handler ()
		{
			if (cb_setTrackedCodes_Ljava_util_Map_ == null)
				cb_setTrackedCodes_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTrackedCodes_Ljava_util_Map_);
			return cb_setTrackedCodes_Ljava_util_Map_;
		}

		/// <summary>
		/// Wraps the borrowed Java map and passes it to the managed SetTrackedCodes.
		/// </summary>
		static void n_SetTrackedCodes_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_trackedCodes)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<Java.Lang.Long, DraveLix.Android.Recognition.TrackedBarcode> trackedCodes = global::Android.Runtime.JavaDictionary<Java.Lang.Long, DraveLix.Android.Recognition.TrackedBarcode>.FromJniHandle (native_trackedCodes, JniHandleOwnership.DoNotTransfer);
			__this.SetTrackedCodes (trackedCodes);
		}

		/// <java-name>
		/// setTrackedCodes
		/// </java-name>
		[Register ("setTrackedCodes", "(Ljava/util/Map;)V", "GetSetTrackedCodes_Ljava_util_Map_Handler")]
		protected unsafe virtual void SetTrackedCodes (global::System.Collections.Generic.IDictionary<global::Java.Lang.Long, global::DraveLix.Android.Recognition.TrackedBarcode> trackedCodes)
		{
			const string __id = "setTrackedCodes.(Ljava/util/Map;)V";
			// Converts the dictionary into a java.util.Map local reference that this method owns.
			IntPtr native_trackedCodes = global::Android.Runtime.JavaDictionary<Java.Lang.Long, DraveLix.Android.Recognition.TrackedBarcode>.ToLocalJniHandle (trackedCodes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_trackedCodes);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the map reference and keeps the dictionary reachable, whether or not
				// the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_trackedCodes);
				GC.KeepAlive (trackedCodes);
			}
		}

		static Delegate GetSetUpdatedIdentifiers_Ljava_util_Set_Handler ()
		{
			if (cb_setUpdatedIdentifiers_Ljava_util_Set_ == null)
				cb_setUpdatedIdentifiers_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUpdatedIdentifiers_Ljava_util_Set_);
			return cb_setUpdatedIdentifiers_Ljava_util_Set_;
		}

		/// <summary>
		/// Same borrowed-handle pattern as the other set callbacks, but for the updated set.
		/// </summary>
		static void n_SetUpdatedIdentifiers_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_updatedIdentifiers)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.ICollection<Java.Lang.Long> updatedIdentifiers = global::Android.Runtime.JavaSet<Java.Lang.Long>.FromJniHandle (native_updatedIdentifiers, JniHandleOwnership.DoNotTransfer);
			__this.SetUpdatedIdentifiers (updatedIdentifiers);
		}

		/// <java-name>
		/// setUpdatedIdentifiers
		/// </java-name>
		[Register ("setUpdatedIdentifiers", "(Ljava/util/Set;)V", "GetSetUpdatedIdentifiers_Ljava_util_Set_Handler")]
		protected unsafe virtual void SetUpdatedIdentifiers (global::System.Collections.Generic.ICollection<global::Java.Lang.Long> updatedIdentifiers)
		{
			const string __id = "setUpdatedIdentifiers.(Ljava/util/Set;)V";
			// A local reference owned by this method, released in the finally block.
			IntPtr native_updatedIdentifiers = global::Android.Runtime.JavaSet<Java.Lang.Long>.ToLocalJniHandle (updatedIdentifiers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_updatedIdentifiers);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_updatedIdentifiers);
				// Keeps the managed set alive until the Java call has returned.
				GC.KeepAlive (updatedIdentifiers);
			}
		}

		static Delegate GetSetWidth_IHandler ()
		{
			if (cb_setWidth_I == null)
				cb_setWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetWidth_I);
			return cb_setWidth_I;
		}

		/// <summary>
		/// Forwards the int width from Java to the managed SetWidth.
		/// </summary>
		static void n_SetWidth_I (IntPtr jnienv, IntPtr native__this, int width)
		{
			global::DraveLix.Android.Matrixscan.Frame __this = global::Java.Lang.Object.GetObject<global::DraveLix.Android.Matrixscan.Frame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetWidth (width);
		}

		/// <java-name>
		/// setWidth
		/// </java-name>
		[Register ("setWidth", "(I)V", "GetSetWidth_IHandler")]
		protected unsafe virtual void SetWidth (int width)
		{
			const string __id = "setWidth.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passed by value, so no cleanup is needed.
				__args [0] = new JniArgumentValue (width);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// This single static table is built when the type initializes, before any member runs. It
		/// binds the Java class name to typeof(Frame) and serves every __id lookup, as well as
		/// class_ref, ThresholdClass and JniPeerMembers.
		/// </summary>
		static readonly JniPeerMembers _members =
		    new XAPeerMembers ("com/evsanix/matrixscan/Frame",
		                       typeof (Frame));
	}
}
