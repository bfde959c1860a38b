/*
 * Exposes field reads and writes on native structures to managed code by forwarding each one to a
 * static Java method with the same name through JNI. Every wrapper takes a 64-bit value p0 that
 * the Java side uses to pick the structure. It packs its arguments into a stack-allocated
 * JniArgumentValue buffer in the order the JNI signature lists them, then invokes the method
 * through _members.StaticMethods. Numbers cross unchanged, while strings and byte arrays are
 * converted between managed and Java objects, with their local references released after each
 * call. Nothing is cached, so every read goes back to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition {
	public partial class Native : Java.Lang.Object {
		/// <summary>
		/// The Register attribute binds this managed method to the Java method name and JNI
		/// signature given. "(J)J" means one long argument and a long result, so the value comes
		/// back through InvokeInt64Method without conversion.
		/// </summary>
		[Register ("ScEncodingRange_end_get", "(J)J", "")]
		public static unsafe long ScEncodingRange_end_get (long p0)
		{
			long __ret;
			// stackalloc keeps the argument buffer off the managed heap. The pointer is valid only
			// until the method returns, which is enough because the invoke call finishes with it
			// before then.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The encoded member string joins the Java method name and its signature with a dot,
			// and the lookup uses it to find the static method. A change to the Java name or types
			// has to be made both here and in the Register attribute.
			__ret = _members.StaticMethods.InvokeInt64Method ("ScEncodingRange_end_get.(J)J", __args);
			return __ret;
		}

		/// <summary>
		/// Setter for the same field: "(JJ)V" takes the structure value and the new end value, both
		/// longs, and returns nothing.
		/// </summary>
		[Register ("ScEncodingRange_end_set", "(JJ)V", "")]
		public static unsafe void ScEncodingRange_end_set (long p0, long p1)
		{
			// Slot order follows the signature: index 0 holds p0 for the leading J and index 1 the
			// value being written. Swapping them would pass the new value where the Java method
			// expects the structure.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScEncodingRange_end_set.(JJ)V", __args);
		}

		/// <summary>
		/// Same long-to-long read as the end accessor, for the start of the range. The two fields
		/// are fetched separately, so a caller wanting both makes two JNI calls.
		/// </summary>
		[Register ("ScEncodingRange_start_get", "(J)J", "")]
		public static unsafe long ScEncodingRange_start_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScEncodingRange_start_get.(J)J", __args);
			return __ret;
		}

		/// <summary>
		/// Writes the start field only. Nothing in this wrapper compares it with end, so keeping
		/// the two consistent is up to the caller.
		/// </summary>
		[Register ("ScEncodingRange_start_set", "(JJ)V", "")]
		public static unsafe void ScEncodingRange_start_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScEncodingRange_start_set.(JJ)V", __args);
		}

		/// <summary>
		/// The error code is returned exactly as the Java method gives it, with no mapping to a
		/// managed enum or exception.
		/// </summary>
		[Register ("ScError_code_get", "(J)J", "")]
		public static unsafe long ScError_code_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScError_code_get.(J)J", __args);
			return __ret;
		}

		/// <summary>
		/// Stores a new code; like the other setters it performs no validation before crossing into
		/// Java.
		/// </summary>
		[Register ("ScError_code_set", "(JJ)V", "")]
		public static unsafe void ScError_code_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScError_code_set.(JJ)V", __args);
		}

		/// <summary>
		/// "(J)Ljava/lang/String;" returns an object reference. This getter therefore goes through
		/// InvokeObjectMethod instead of a typed primitive call and then converts the reference to
		/// a managed string.
		/// </summary>
		[Register ("ScError_message_get", "(J)Ljava/lang/String;", "")]
		public static unsafe string ScError_message_get (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeObjectMethod yields a JniObjectReference whose Handle carries the local
			// reference consumed on the next line.
			var __ret = _members.StaticMethods.InvokeObjectMethod ("ScError_message_get.(J)Ljava/lang/String;", __args);
			// TransferLocalRef hands the local reference to GetString, which builds a managed
			// string and releases the reference, so no local reference is left behind per call. A
			// null Java string yields null.
			return JNIEnv.GetString (__ret.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Writing a string needs a Java string object, so the managed value is turned into one
		/// before the call.
		/// </summary>
		[Register ("ScError_message_set", "(JLjava/lang/String;)V", "")]
		public static unsafe void ScError_message_set (long p0, string p1)
		{
			// NewString creates a JNI local reference that this method owns. It must be deleted
			// here, because local references are a limited per-thread resource until control
			// returns to Java.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The try block makes the cleanup run even if the Java call throws and that exception
			// surfaces in managed code.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("ScError_message_set.(JLjava/lang/String;)V", __args);
			} finally {
				// Deleting the local reference drops only this method's handle; the Java side may
				// keep its own reference to the string.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// "(J)I" yields a 32-bit int via InvokeInt32Method, unlike the long-valued fields. For
		/// example, ScFocusEvent_range_get returns int while ScFocusEvent_rect_get returns long.
		/// </summary>
		[Register ("ScFocusEvent_range_get", "(J)I", "")]
		public static unsafe int ScFocusEvent_range_get (long p0)
		{
			int __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt32Method ("ScFocusEvent_range_get.(J)I", __args);
			return __ret;
		}

		[Register ("ScFocusEvent_range_set", "(JI)V", "")]
		public static unsafe void ScFocusEvent_range_set (long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScFocusEvent_range_set.(JI)V", __args);
		}

		/// <summary>
		/// The rect field is carried as a long rather than as an object. The caller receives a raw
		/// 64-bit value, and nothing it may refer to is wrapped here.
		/// </summary>
		[Register ("ScFocusEvent_rect_get", "(J)J", "")]
		public static unsafe long ScFocusEvent_rect_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScFocusEvent_rect_get.(J)J", __args);
			return __ret;
		}

		[Register ("ScFocusEvent_rect_set", "(JJ)V", "")]
		public static unsafe void ScFocusEvent_rect_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScFocusEvent_rect_set.(JJ)V", __args);
		}

		/// <summary>
		/// Trigger is another int field; its getter and setter move the value unchanged, with no
		/// range checks in managed code.
		/// </summary>
		[Register ("ScFocusEvent_trigger_get", "(J)I", "")]
		public static unsafe int ScFocusEvent_trigger_get (long p0)
		{
			int __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt32Method ("ScFocusEvent_trigger_get.(J)I", __args);
			return __ret;
		}

		[Register ("ScFocusEvent_trigger_set", "(JI)V", "")]
		public static unsafe void ScFocusEvent_trigger_set (long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScFocusEvent_trigger_set.(JI)V", __args);
		}

		/// <summary>
		/// "(J)F" returns a float, so the read goes through InvokeSingleMethod. This is the only
		/// float-valued field among these accessors.
		/// </summary>
		[Register ("ScFocusOptions_auto_focus_trigger_interval_get", "(J)F", "")]
		public static unsafe float ScFocusOptions_auto_focus_trigger_interval_get (long p0)
		{
			float __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeSingleMethod maps the JNI float result directly to a C# float.
			__ret = _members.StaticMethods.InvokeSingleMethod ("ScFocusOptions_auto_focus_trigger_interval_get.(J)F", __args);
			return __ret;
		}

		/// <summary>
		/// "(JF)V" writes a float, and JniArgumentValue keeps it as a 32-bit float, so no widening
		/// or narrowing happens between the two sides.
		/// </summary>
		[Register ("ScFocusOptions_auto_focus_trigger_interval_set", "(JF)V", "")]
		public static unsafe void ScFocusOptions_auto_focus_trigger_interval_set (long p0, float p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScFocusOptions_auto_focus_trigger_interval_set.(JF)V", __args);
		}

		/// <summary>
		/// Returned as the int Java gives, with no conversion to bool or enum in this wrapper.
		/// </summary>
		[Register ("ScFocusOptions_focus_at_point_get", "(J)I", "")]
		public static unsafe int ScFocusOptions_focus_at_point_get (long p0)
		{
			int __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt32Method ("ScFocusOptions_focus_at_point_get.(J)I", __args);
			return __ret;
		}

		[Register ("ScFocusOptions_focus_at_point_set", "(JI)V", "")]
		public static unsafe void ScFocusOptions_focus_at_point_set (long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScFocusOptions_focus_at_point_set.(JI)V", __args);
		}

		/// <summary>
		/// Primary and secondary range are separate int fields with matching getter and setter
		/// shapes; each call touches only one of them.
		/// </summary>
		[Register ("ScFocusOptions_primary_range_get", "(J)I", "")]
		public static unsafe int ScFocusOptions_primary_range_get (long p0)
		{
			int __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt32Method ("ScFocusOptions_primary_range_get.(J)I", __args);
			return __ret;
		}

		[Register ("ScFocusOptions_primary_range_set", "(JI)V", "")]
		public static unsafe void ScFocusOptions_primary_range_set (long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScFocusOptions_primary_range_set.(JI)V", __args);
		}

		/// <summary>
		/// Same int read as the other focus option fields; the result is not turned into a managed
		/// boolean.
		/// </summary>
		[Register ("ScFocusOptions_requires_initial_manual_focus_get", "(J)I", "")]
		public static unsafe int ScFocusOptions_requires_initial_manual_focus_get (long p0)
		{
			int __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt32Method ("ScFocusOptions_requires_initial_manual_focus_get.(J)I", __args);
			return __ret;
		}

		[Register ("ScFocusOptions_requires_initial_manual_focus_set", "(JI)V", "")]
		public static unsafe void ScFocusOptions_requires_initial_manual_focus_set (long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScFocusOptions_requires_initial_manual_focus_set.(JI)V", __args);
		}

		/// <summary>
		/// Reads the secondary range independently of the primary one, so the two values may be
		/// fetched at different moments.
		/// </summary>
		[Register ("ScFocusOptions_secondary_range_get", "(J)I", "")]
		public static unsafe int ScFocusOptions_secondary_range_get (long p0)
		{
			int __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt32Method ("ScFocusOptions_secondary_range_get.(J)I", __args);
			return __ret;
		}

		[Register ("ScFocusOptions_secondary_range_set", "(JI)V", "")]
		public static unsafe void ScFocusOptions_secondary_range_set (long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScFocusOptions_secondary_range_set.(JI)V", __args);
		}

		/// <summary>
		/// Reads a single int; no decoding of its contents happens in this wrapper.
		/// </summary>
		[Register ("ScFocusOptions_supported_focus_modes_get", "(J)I", "")]
		public static unsafe int ScFocusOptions_supported_focus_modes_get (long p0)
		{
			int __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt32Method ("ScFocusOptions_supported_focus_modes_get.(J)I", __args);
			return __ret;
		}

		[Register ("ScFocusOptions_supported_focus_modes_set", "(JI)V", "")]
		public static unsafe void ScFocusOptions_supported_focus_modes_set (long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScFocusOptions_supported_focus_modes_set.(JI)V", __args);
		}

		/// <summary>
		/// "(J)[B" returns a Java byte array, fetched with InvokeObjectMethod and then copied into
		/// a managed array.
		/// </summary>
		[Register ("ScImageBuffer_data_get", "(J)[B", "")]
		public static unsafe byte[] ScImageBuffer_data_get (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __ret = _members.StaticMethods.InvokeObjectMethod ("ScImageBuffer_data_get.(J)[B", __args);
			// GetArray with TransferLocalRef builds a new byte[] from the Java array's contents
			// and releases the local reference. Changes to the returned array reach Java only if
			// written back through the setter.
			return (byte[]) JNIEnv.GetArray (__ret.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Writing bytes needs a Java array, so the managed array's contents are copied into a new
		/// one first.
		/// </summary>
		[Register ("ScImageBuffer_data_set", "(J[B)V", "")]
		public static unsafe void ScImageBuffer_data_set (long p0, byte[] p1)
		{
			// NewArray produces a Java byte[] with the same contents as p1 and returns a local
			// reference that this method must release.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// The Java array's local reference, not the managed array, goes into the second
				// slot, matching the [B in the signature.
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("ScImageBuffer_data_set.(J[B)V", __args);
			} finally {
				// The null check guards all three cleanup steps; with p1 null, no copy-back or
				// reference deletion is attempted.
				if (p1 != null) {
					// After the call, the Java array is copied back into p1, so any bytes the Java
					// method changed become visible in the caller's array. This copy must happen
					// before the reference is deleted.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
					// KeepAlive keeps p1 reachable until after the copy-back, so the garbage
					// collector cannot reclaim it while it is still the copy target.
					GC.KeepAlive (p1);
				}
			}
		}

		/// <summary>
		/// Description is another long-valued field; the value is handed back as is, without being
		/// wrapped.
		/// </summary>
		[Register ("ScImageBuffer_description_get", "(J)J", "")]
		public static unsafe long ScImageBuffer_description_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScImageBuffer_description_get.(J)J", __args);
			return __ret;
		}

		[Register ("ScImageBuffer_description_set", "(JJ)V", "")]
		public static unsafe void ScImageBuffer_description_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScImageBuffer_description_set.(JJ)V", __args);
		}

		/// <summary>
		/// The image format travels as an int and is not interpreted here.
		/// </summary>
		[Register ("ScImagePlaneBuffer_image_format_get", "(J)I", "")]
		public static unsafe int ScImagePlaneBuffer_image_format_get (long p0)
		{
			int __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt32Method ("ScImagePlaneBuffer_image_format_get.(J)I", __args);
			return __ret;
		}

		[Register ("ScImagePlaneBuffer_image_format_set", "(JI)V", "")]
		public static unsafe void ScImagePlaneBuffer_image_format_set (long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScImagePlaneBuffer_image_format_set.(JI)V", __args);
		}

		/// <summary>
		/// The plane count is a 64-bit value. A caller narrowing it to int for indexing has to
		/// handle values above int.MaxValue.
		/// </summary>
		[Register ("ScImagePlaneBuffer_num_planes_get", "(J)J", "")]
		public static unsafe long ScImagePlaneBuffer_num_planes_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScImagePlaneBuffer_num_planes_get.(J)J", __args);
			return __ret;
		}

		[Register ("ScImagePlaneBuffer_num_planes_set", "(JJ)V", "")]
		public static unsafe void ScImagePlaneBuffer_num_planes_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScImagePlaneBuffer_num_planes_set.(JJ)V", __args);
		}

		/// <summary>
		/// Returns one long rather than an array, so this getter yields a single value, not a
		/// collection of planes.
		/// </summary>
		[Register ("ScImagePlaneBuffer_planes_get", "(J)J", "")]
		public static unsafe long ScImagePlaneBuffer_planes_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScImagePlaneBuffer_planes_get.(J)J", __args);
			return __ret;
		}

		[Register ("ScImagePlaneBuffer_planes_set", "(JJ)V", "")]
		public static unsafe void ScImagePlaneBuffer_planes_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScImagePlaneBuffer_planes_set.(JJ)V", __args);
		}

		/// <summary>
		/// Channel is an int field, read and written with the usual "(J)I" and "(JI)V" pair.
		/// </summary>
		[Register ("ScImagePlane_channel_get", "(J)I", "")]
		public static unsafe int ScImagePlane_channel_get (long p0)
		{
			int __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt32Method ("ScImagePlane_channel_get.(J)I", __args);
			return __ret;
		}

		[Register ("ScImagePlane_channel_set", "(JI)V", "")]
		public static unsafe void ScImagePlane_channel_set (long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScImagePlane_channel_set.(JI)V", __args);
		}

		/// <summary>
		/// Same byte-array read as ScImageBuffer_data_get: a Java byte[] result copied into a fresh
		/// managed array.
		/// </summary>
		[Register ("ScImagePlane_data_get", "(J)[B", "")]
		public static unsafe byte[] ScImagePlane_data_get (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __ret = _members.StaticMethods.InvokeObjectMethod ("ScImagePlane_data_get.(J)[B", __args);
			return (byte[]) JNIEnv.GetArray (__ret.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Mirrors ScImageBuffer_data_set, including the copy back into p1 after the call and the
		/// skipped cleanup when p1 is null.
		/// </summary>
		[Register ("ScImagePlane_data_set", "(J[B)V", "")]
		public static unsafe void ScImagePlane_data_set (long p0, byte[] p1)
		{
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("ScImagePlane_data_set.(J[B)V", __args);
			} finally {
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
					GC.KeepAlive (p1);
				}
			}
		}

		/// <summary>
		/// Height, width, strides and subsampling factors are each read and written as longs
		/// through separate calls. Nothing in these wrappers checks them against each other.
		/// </summary>
		[Register ("ScImagePlane_height_get", "(J)J", "")]
		public static unsafe long ScImagePlane_height_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScImagePlane_height_get.(J)J", __args);
			return __ret;
		}

		[Register ("ScImagePlane_height_set", "(JJ)V", "")]
		public static unsafe void ScImagePlane_height_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScImagePlane_height_set.(JJ)V", __args);
		}

		/// <summary>
		/// Pixel stride is read as a long; whatever number Java returns comes back unscaled.
		/// </summary>
		[Register ("ScImagePlane_pixel_stride_get", "(J)J", "")]
		public static unsafe long ScImagePlane_pixel_stride_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScImagePlane_pixel_stride_get.(J)J", __args);
			return __ret;
		}

		[Register ("ScImagePlane_pixel_stride_set", "(JJ)V", "")]
		public static unsafe void ScImagePlane_pixel_stride_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScImagePlane_pixel_stride_set.(JJ)V", __args);
		}

		/// <summary>
		/// A write here changes only the row stride; the other plane fields keep their values.
		/// </summary>
		[Register ("ScImagePlane_row_stride_get", "(J)J", "")]
		public static unsafe long ScImagePlane_row_stride_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScImagePlane_row_stride_get.(J)J", __args);
			return __ret;
		}

		[Register ("ScImagePlane_row_stride_set", "(JJ)V", "")]
		public static unsafe void ScImagePlane_row_stride_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScImagePlane_row_stride_set.(JJ)V", __args);
		}

		/// <summary>
		/// Horizontal and vertical subsampling are separate long fields, so updating one leaves the
		/// other as it was.
		/// </summary>
		[Register ("ScImagePlane_subsampling_x_get", "(J)J", "")]
		public static unsafe long ScImagePlane_subsampling_x_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScImagePlane_subsampling_x_get.(J)J", __args);
			return __ret;
		}

		[Register ("ScImagePlane_subsampling_x_set", "(JJ)V", "")]
		public static unsafe void ScImagePlane_subsampling_x_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScImagePlane_subsampling_x_set.(JJ)V", __args);
		}

		/// <summary>
		/// Reads the vertical factor with the same "(J)J" shape as the horizontal one.
		/// </summary>
		[Register ("ScImagePlane_subsampling_y_get", "(J)J", "")]
		public static unsafe long ScImagePlane_subsampling_y_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScImagePlane_subsampling_y_get.(J)J", __args);
			return __ret;
		}

		[Register ("ScImagePlane_subsampling_y_set", "(JJ)V", "")]
		public static unsafe void ScImagePlane_subsampling_y_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScImagePlane_subsampling_y_set.(JJ)V", __args);
		}

		/// <summary>
		/// Like height, width is a long, so values beyond int range survive the round trip.
		/// </summary>
		[Register ("ScImagePlane_width_get", "(J)J", "")]
		public static unsafe long ScImagePlane_width_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScImagePlane_width_get.(J)J", __args);
			return __ret;
		}

		[Register ("ScImagePlane_width_set", "(JJ)V", "")]
		public static unsafe void ScImagePlane_width_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScImagePlane_width_set.(JJ)V", __args);
		}

		/// <summary>
		/// The count is stored apart from the data value. Writing one through this wrapper does not
		/// adjust the other, so a caller replacing the data has to set a matching count.
		/// </summary>
		[Register ("ScNamedTimeIntervalArray_count_get", "(J)J", "")]
		public static unsafe long ScNamedTimeIntervalArray_count_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScNamedTimeIntervalArray_count_get.(J)J", __args);
			return __ret;
		}

		[Register ("ScNamedTimeIntervalArray_count_set", "(JJ)V", "")]
		public static unsafe void ScNamedTimeIntervalArray_count_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScNamedTimeIntervalArray_count_set.(JJ)V", __args);
		}

		/// <summary>
		/// The data field is a long rather than an array, so the caller receives a single raw value
		/// and no elements are copied.
		/// </summary>
		[Register ("ScNamedTimeIntervalArray_data_get", "(J)J", "")]
		public static unsafe long ScNamedTimeIntervalArray_data_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScNamedTimeIntervalArray_data_get.(J)J", __args);
			return __ret;
		}

		[Register ("ScNamedTimeIntervalArray_data_set", "(JJ)V", "")]
		public static unsafe void ScNamedTimeIntervalArray_data_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScNamedTimeIntervalArray_data_set.(JJ)V", __args);
		}

		/// <summary>
		/// The name field is a long, not a string, so unlike ScError_message_get no string
		/// conversion happens; the raw value comes back.
		/// </summary>
		[Register ("ScNamedTimeInterval_name_get", "(J)J", "")]
		public static unsafe long ScNamedTimeInterval_name_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScNamedTimeInterval_name_get.(J)J", __args);
			return __ret;
		}

		[Register ("ScNamedTimeInterval_name_set", "(JJ)V", "")]
		public static unsafe void ScNamedTimeInterval_name_set (long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScNamedTimeInterval_name_set.(JJ)V", __args);
		}

		/// <summary>
		/// Read as a long with no unit conversion in managed code.
		/// </summary>
		[Register ("ScNamedTimeInterval_time_start_ms_get", "(J)J", "")]
		public static unsafe long ScNamedTimeInterval_time_start_ms_get (long p0)
		{
			long __ret;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			__ret = _members.StaticMethods.InvokeInt64Method ("ScNamedTimeInterval_time_start_ms_get.(J)J", __args);
			return __ret;
		}
	}
}
