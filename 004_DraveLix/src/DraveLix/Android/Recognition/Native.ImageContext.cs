/*
 * Exposes static Java methods to C# as static members of the partial Native class, with one
 * wrapper for each Java method. Each wrapper copies its parameters, in JNI signature order, into a
 * stack-allocated JniArgumentValue array. It then invokes the Java method through
 * _members.StaticMethods, looked up by the string "name.signature". Long, int and float values
 * pass through unchanged. Strings, byte arrays, ByteBuffer and callback objects become JNI
 * references first, and any reference created here is released afterwards. The wrappers keep no
 * state and add no checks, so argument meaning, validity and call order are left to the called
 * Java methods.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang.Annotation;
using Java.Nio;

namespace DraveLix.Android.Recognition {
	public partial class Native {
		/// <summary>
		/// The Register attribute pairs this method with a Java name and the JNI descriptor (J)J,
		/// which means one long in and one long out. The same name and descriptor appear again in
		/// the lookup string below, and both must match exactly or the Java method will not be
		/// found when the wrapper is called.
		/// </summary>
		[Register ("sc_image_description_get_first_plane_row_bytes", "(J)J", "")]
		public static unsafe long Sc_image_description_get_first_plane_row_bytes(long p0)
		{
			// stackalloc sizes the argument block to the descriptor's parameter count, here one.
			// The block is freed when the method returns, so no pointer to it may outlive the
			// call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_image_description_get_first_plane_row_bytes.(J)J", __args);
		}

		[Register ("sc_image_description_get_height", "(J)J", "")]
		public static unsafe long Sc_image_description_get_height(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_image_description_get_height.(J)J", __args);
		}

		/// <summary>
		/// The descriptor ends in I, so the result comes back as a plain int through
		/// InvokeInt32Method, and no mapping to an enum or other type is done here.
		/// </summary>
		[Register ("sc_image_description_get_layout", "(J)I", "")]
		public static unsafe int Sc_image_description_get_layout(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt32Method ("sc_image_description_get_layout.(J)I", __args);
		}

		[Register ("sc_image_description_get_memory_size", "(J)J", "")]
		public static unsafe long Sc_image_description_get_memory_size(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_image_description_get_memory_size.(J)J", __args);
		}

		[Register ("sc_image_description_get_second_plane_offset", "(J)J", "")]
		public static unsafe long Sc_image_description_get_second_plane_offset(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_image_description_get_second_plane_offset.(J)J", __args);
		}

		[Register ("sc_image_description_get_second_plane_row_bytes", "(J)J", "")]
		public static unsafe long Sc_image_description_get_second_plane_row_bytes(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_image_description_get_second_plane_row_bytes.(J)J", __args);
		}

		[Register ("sc_image_description_get_width", "(J)J", "")]
		public static unsafe long Sc_image_description_get_width(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_image_description_get_width.(J)J", __args);
		}

		/// <summary>
		/// The descriptor ()J has no parameters, so no argument block is allocated and null is
		/// passed in place of the argument pointer.
		/// </summary>
		[Register ("sc_image_description_new", "()J", "")]
		public static unsafe long Sc_image_description_new()
		{
			return _members.StaticMethods.InvokeInt64Method ("sc_image_description_new.()J", null);
		}

		/// <summary>
		/// The descriptor ends in V, so InvokeVoidMethod is used and the wrapper returns nothing.
		/// Any outcome of the Java call is visible only through other calls.
		/// </summary>
		[Register ("sc_image_description_release", "(J)V", "")]
		public static unsafe void Sc_image_description_release(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("sc_image_description_release.(J)V", __args);
		}

		/// <summary>
		/// Both parameters are long, so swapping p0 and p1 would compile and run without any error
		/// yet send each value to the wrong Java parameter. The slot index must follow parameter
		/// order.
		/// </summary>
		[Register ("sc_image_description_set_first_plane_offset", "(JJ)V", "")]
		public static unsafe void Sc_image_description_set_first_plane_offset(long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("sc_image_description_set_first_plane_offset.(JJ)V", __args);
		}

		[Register ("sc_image_description_set_first_plane_row_bytes", "(JJ)V", "")]
		public static unsafe void Sc_image_description_set_first_plane_row_bytes(long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("sc_image_description_set_first_plane_row_bytes.(JJ)V", __args);
		}

		[Register ("sc_image_description_set_height", "(JJ)V", "")]
		public static unsafe void Sc_image_description_set_height(long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("sc_image_description_set_height.(JJ)V", __args);
		}

		/// <summary>
		/// The second descriptor entry is I, and the int overload of the JniArgumentValue
		/// constructor chosen for p1 produces a matching int slot. Widening p1 to long would break
		/// the match with the descriptor.
		/// </summary>
		[Register ("sc_image_description_set_layout", "(JI)V", "")]
		public static unsafe void Sc_image_description_set_layout(long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("sc_image_description_set_layout.(JI)V", __args);
		}

		[Register ("sc_image_description_set_memory_size", "(JJ)V", "")]
		public static unsafe void Sc_image_description_set_memory_size(long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("sc_image_description_set_memory_size.(JJ)V", __args);
		}

		[Register ("sc_image_description_set_second_plane_offset", "(JJ)V", "")]
		public static unsafe void Sc_image_description_set_second_plane_offset(long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("sc_image_description_set_second_plane_offset.(JJ)V", __args);
		}

		[Register ("sc_image_description_set_second_plane_row_bytes", "(JJ)V", "")]
		public static unsafe void Sc_image_description_set_second_plane_row_bytes(long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("sc_image_description_set_second_plane_row_bytes.(JJ)V", __args);
		}

		[Register ("sc_image_description_set_width", "(JJ)V", "")]
		public static unsafe void Sc_image_description_set_width(long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("sc_image_description_set_width.(JJ)V", __args);
		}

		/// <summary>
		/// Two longs in and one long out; the wrapper neither checks nor interprets either argument
		/// or the result.
		/// </summary>
		[Register ("sc_image_plane_array_get", "(JJ)J", "")]
		public static unsafe long Sc_image_plane_array_get(long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return _members.StaticMethods.InvokeInt64Method ("sc_image_plane_array_get.(JJ)J", __args);
		}

		/// <summary>
		/// This is the widest wrapper in the file, taking eight arguments under the descriptor
		/// (JIJJJJJJ)V.
		/// </summary>
		[Register ("sc_image_plane_assign", "(JIJJJJJJ)V", "")]
		public static unsafe void Sc_image_plane_assign(long p0, int p1, long p2, long p3, long p4, long p5, long p6, long p7)
		{
			// There is one slot per descriptor entry. p1 is the only int and fills slot 1; every
			// other slot carries a long, so adding or reordering a parameter means changing the
			// descriptor, the count here and the indexes together.
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			__args [7] = new JniArgumentValue (p7);
			_members.StaticMethods.InvokeVoidMethod ("sc_image_plane_assign.(JIJJJJJJ)V", __args);
		}

		[Register ("sc_image_plane_buffer_free", "(J)V", "")]
		public static unsafe void Sc_image_plane_buffer_free(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("sc_image_plane_buffer_free.(J)V", __args);
		}

		/// <summary>
		/// Three longs in and an int out. The int result is returned unchanged for the caller to
		/// interpret.
		/// </summary>
		[Register ("sc_image_plane_buffer_get_sub_image", "(JJJ)I", "")]
		public static unsafe int Sc_image_plane_buffer_get_sub_image(long p0, long p1, long p2)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			return _members.StaticMethods.InvokeInt32Method ("sc_image_plane_buffer_get_sub_image.(JJJ)I", __args);
		}

		[Register ("sc_image_plane_free_array", "(J)V", "")]
		public static unsafe void Sc_image_plane_free_array(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("sc_image_plane_free_array.(J)V", __args);
		}

		/// <summary>
		/// One long in, one long out, with the same argument handling as the image_description
		/// getters.
		/// </summary>
		[Register ("sc_image_plane_make_array", "(J)J", "")]
		public static unsafe long Sc_image_plane_make_array(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_image_plane_make_array.(J)J", __args);
		}

		/// <summary>
		/// This is the first wrapper here that passes a Java object rather than a primitive: its
		/// descriptor takes a long and a java.nio.ByteBuffer.
		/// </summary>
		[Register ("sc_image_plane_set_buffer", "(JLjava/nio/ByteBuffer;)V", "")]
		public static unsafe void Sc_image_plane_set_buffer(long p0, ByteBuffer p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null buffer becomes IntPtr.Zero, a JNI null reference, so Java receives null
			// instead of the wrapper reading Handle on a null object. The cast to Java.Lang.Object
			// exposes the Handle property.
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.StaticMethods.InvokeVoidMethod ("sc_image_plane_set_buffer.(JLjava/nio/ByteBuffer;)V", __args);
			// GC.KeepAlive keeps the managed ByteBuffer wrapper reachable until the call has
			// returned, so it cannot be collected and its handle released while Java is still
			// using it.
			GC.KeepAlive (p1);
		}

		[Register ("sc_is_sharp", "(J[BJII)I", "")]
		public static unsafe int Sc_is_sharp(long p0, byte[] p1, long p2, int p3, int p4)
		{
			// JNIEnv.NewArray creates a new Java byte array holding a copy of p1's contents. The
			// Java side works on that copy, not on the managed array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			// __result is declared outside the try block so its value is still in scope after the
			// finally block runs.
			int __result;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__result = _members.StaticMethods.InvokeInt32Method ("sc_is_sharp.(J[BJII)I", __args);
			} finally {
				if (p1 != null) {
					// CopyArray writes the Java array's contents back into p1, so any bytes the
					// Java method changed become visible to the caller. With a null p1 both the
					// copy and the delete are skipped.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			GC.KeepAlive (p1);
			return __result;
		}

		/// <summary>
		/// The descriptor returns java.lang.String and takes no parameters, so null is passed as
		/// the argument pointer.
		/// </summary>
		[Register ("sc_license_name", "()Ljava/lang/String;", "")]
		public static unsafe string Sc_license_name()
		{
			var __rm = _members.StaticMethods.InvokeObjectMethod ("sc_license_name.()Ljava/lang/String;", null);
			// GetString converts the returned Java string into a .NET string. TransferLocalRef
			// hands the local reference to GetString to release, so no local reference is left
			// behind per call.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The int result is passed through as an int and is not converted to bool here.
		/// </summary>
		[Register ("sc_object_tracker_is_enabled", "(J)I", "")]
		public static unsafe int Sc_object_tracker_is_enabled(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt32Method ("sc_object_tracker_is_enabled.(J)I", __args);
		}

		/// <summary>
		/// The descriptor takes a long and a callback object and returns a long.
		/// </summary>
		[Register ("sc_object_tracker_new", "(JLcom/evsanix/recognition/NativeObjectTrackerCallback;)J", "")]
		public static unsafe long Sc_object_tracker_new(long p0, NativeObjectTrackerCallback p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// NativeObjectTrackerCallback exposes Handle directly, so no cast is needed. A null
			// callback is sent as a JNI null reference.
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
			long __result = _members.StaticMethods.InvokeInt64Method ("sc_object_tracker_new.(JLcom/evsanix/recognition/NativeObjectTrackerCallback;)J", __args);
			// KeepAlive only covers the time until the call returns. It does not keep p1 alive
			// afterwards, so whatever must outlive this call has to be held elsewhere.
			GC.KeepAlive (p1);
			return __result;
		}

		[Register ("sc_object_tracker_release", "(J)V", "")]
		public static unsafe void Sc_object_tracker_release(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("sc_object_tracker_release.(J)V", __args);
		}

		/// <summary>
		/// Retain and release are separate single-long calls with the same shape. Nothing in this
		/// wrapper pairs them, so balancing them is up to the callers.
		/// </summary>
		[Register ("sc_object_tracker_retain", "(J)V", "")]
		public static unsafe void Sc_object_tracker_retain(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("sc_object_tracker_retain.(J)V", __args);
		}

		/// <summary>
		/// The int flag is sent as given; no range or value check is made before the call.
		/// </summary>
		[Register ("sc_object_tracker_set_enabled", "(JI)V", "")]
		public static unsafe void Sc_object_tracker_set_enabled(long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("sc_object_tracker_set_enabled.(JI)V", __args);
		}

		/// <summary>
		/// Two floats, packed as F slots through the float constructor overload, go in and a long
		/// comes out. Passing ints here would instead call sc_point_make's (II)J form.
		/// </summary>
		[Register ("sc_point_f_make", "(FF)J", "")]
		public static unsafe long Sc_point_f_make(float p0, float p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return _members.StaticMethods.InvokeInt64Method ("sc_point_f_make.(FF)J", __args);
		}

		[Register ("sc_point_make", "(II)J", "")]
		public static unsafe long Sc_point_make(int p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return _members.StaticMethods.InvokeInt64Method ("sc_point_make.(II)J", __args);
		}

		/// <summary>
		/// This has the same C# signature and descriptor shape as Sc_quadrilateral_make below, so
		/// only the method name separates them and the compiler cannot catch a call to the wrong
		/// one.
		/// </summary>
		[Register ("sc_quadrilateral_float_make", "(JJJJ)J", "")]
		public static unsafe long Sc_quadrilateral_float_make(long p0, long p1, long p2, long p3)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			return _members.StaticMethods.InvokeInt64Method ("sc_quadrilateral_float_make.(JJJJ)J", __args);
		}

		[Register ("sc_quadrilateral_make", "(JJJJ)J", "")]
		public static unsafe long Sc_quadrilateral_make(long p0, long p1, long p2, long p3)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			return _members.StaticMethods.InvokeInt64Method ("sc_quadrilateral_make.(JJJJ)J", __args);
		}

		[Register ("sc_recognition_context_apply_settings", "(JJ)V", "")]
		public static unsafe void Sc_recognition_context_apply_settings(long p0, long p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_apply_settings.(JJ)V", __args);
		}

		/// <summary>
		/// No parameters, so null is passed as the argument pointer, as in
		/// Sc_image_description_new.
		/// </summary>
		[Register ("sc_recognition_context_config_new", "()J", "")]
		public static unsafe long Sc_recognition_context_config_new()
		{
			return _members.StaticMethods.InvokeInt64Method ("sc_recognition_context_config_new.()J", null);
		}

		[Register ("sc_recognition_context_end_frame_sequence", "(J)V", "")]
		public static unsafe void Sc_recognition_context_end_frame_sequence(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_end_frame_sequence.(J)V", __args);
		}

		/// <summary>
		/// The string result is converted and its local reference released by GetString, as in
		/// Sc_license_name.
		/// </summary>
		[Register ("sc_recognition_context_get_analytics_key", "(J)Ljava/lang/String;", "")]
		public static unsafe string Sc_recognition_context_get_analytics_key(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("sc_recognition_context_get_analytics_key.(J)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("sc_recognition_context_get_barcode_scanner", "(J)J", "")]
		public static unsafe long Sc_recognition_context_get_barcode_scanner(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_recognition_context_get_barcode_scanner.(J)J", __args);
		}

		[Register ("sc_recognition_context_get_blink_id_key", "(J)Ljava/lang/String;", "")]
		public static unsafe string Sc_recognition_context_get_blink_id_key(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("sc_recognition_context_get_blink_id_key.(J)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("sc_recognition_context_get_camera_adjusts_focus", "(J)I", "")]
		public static unsafe int Sc_recognition_context_get_camera_adjusts_focus(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt32Method ("sc_recognition_context_get_camera_adjusts_focus.(J)I", __args);
		}

		[Register ("sc_recognition_context_get_customer_id", "(J)Ljava/lang/String;", "")]
		public static unsafe string Sc_recognition_context_get_customer_id(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("sc_recognition_context_get_customer_id.(J)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("sc_recognition_context_get_dlog", "(J)Ljava/lang/String;", "")]
		public static unsafe string Sc_recognition_context_get_dlog(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("sc_recognition_context_get_dlog.(J)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The descriptor ends in F, so InvokeSingleMethod is used, Single being the .NET name for
		/// C# float.
		/// </summary>
		[Register ("sc_recognition_context_get_dt", "(J)F", "")]
		public static unsafe float Sc_recognition_context_get_dt(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeSingleMethod ("sc_recognition_context_get_dt.(J)F", __args);
		}

		/// <summary>
		/// p1 is sent as an int index without a bounds check. What an index outside the histogram
		/// gives back is decided on the Java side.
		/// </summary>
		[Register ("sc_recognition_context_get_intensity_histogram_value", "(JI)F", "")]
		public static unsafe float Sc_recognition_context_get_intensity_histogram_value(long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return _members.StaticMethods.InvokeSingleMethod ("sc_recognition_context_get_intensity_histogram_value.(JI)F", __args);
		}

		[Register ("sc_recognition_context_get_last_frame_debug_image", "(JLjava/lang/String;)J", "")]
		public static unsafe long Sc_recognition_context_get_last_frame_debug_image(long p0, string p1)
		{
			// NewString creates a Java string local reference from p1. The finally block deletes
			// it after the call, even if the call throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The return expression is evaluated before the finally block runs, so the string
				// reference is still valid while Java uses it.
				return _members.StaticMethods.InvokeInt64Method ("sc_recognition_context_get_last_frame_debug_image.(JLjava/lang/String;)J", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[Register ("sc_recognition_context_get_license_expiration_date", "(J)J", "")]
		public static unsafe long Sc_recognition_context_get_license_expiration_date(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_recognition_context_get_license_expiration_date.(J)J", __args);
		}

		[Register ("sc_recognition_context_get_maximum_number_of_tracked_objects", "(J)I", "")]
		public static unsafe int Sc_recognition_context_get_maximum_number_of_tracked_objects(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt32Method ("sc_recognition_context_get_maximum_number_of_tracked_objects.(J)I", __args);
		}

		[Register ("sc_recognition_context_get_object_tracker", "(J)J", "")]
		public static unsafe long Sc_recognition_context_get_object_tracker(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_recognition_context_get_object_tracker.(J)J", __args);
		}

		[Register ("sc_recognition_context_get_settings", "(J)J", "")]
		public static unsafe long Sc_recognition_context_get_settings(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_recognition_context_get_settings.(J)J", __args);
		}

		/// <summary>
		/// This wrapper handles two string references with different owners. The argument reference
		/// created by NewString is deleted in the finally block, and the result reference is
		/// released by GetString through TransferLocalRef.
		/// </summary>
		[Register ("sc_recognition_context_get_signature_hash", "(JLjava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string Sc_recognition_context_get_signature_hash(long p0, string p1)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod ("sc_recognition_context_get_signature_hash.(JLjava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// The int parameter goes into slot 1 and the resulting Java string is converted as in the
		/// other string getters.
		/// </summary>
		[Register ("sc_recognition_context_get_warning_message", "(JI)Ljava/lang/String;", "")]
		public static unsafe string Sc_recognition_context_get_warning_message(long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("sc_recognition_context_get_warning_message.(JI)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The int argument and the int result are both passed unchanged, and the result is not
		/// converted to bool here.
		/// </summary>
		[Register ("sc_recognition_context_has_feature", "(JI)I", "")]
		public static unsafe int Sc_recognition_context_has_feature(long p0, int p1)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			return _members.StaticMethods.InvokeInt32Method ("sc_recognition_context_has_feature.(JI)I", __args);
		}

		/// <summary>
		/// One long in and an int out, returned as is, with the same one-slot argument block as the
		/// other single-long getters.
		/// </summary>
		[Register ("sc_recognition_context_is_license_expiration_date_available", "(J)I", "")]
		public static unsafe int Sc_recognition_context_is_license_expiration_date_available(long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt32Method ("sc_recognition_context_is_license_expiration_date_available.(J)I", __args);
		}
	}
}
