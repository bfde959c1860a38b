/*
 * Exposes a set of static Java methods as static C# methods on the partial Native class, so
 * managed code can create and drive a recognition context, read and change symbology settings, and
 * query tracked objects. Every method packs its arguments into a stack-allocated JniArgumentValue
 * buffer and passes it, with a "name.descriptor" key, to _members.StaticMethods, using the Invoke
 * variant that matches the Java return type (void, int, long or object). Objects on the Java side
 * are identified by long values that this code passes through without reading them. Strings and
 * arrays become JNI local references, which are deleted in finally blocks; arrays are also copied
 * back into the managed buffer after each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition
{
public partial class Native : global::Java.Lang.Object
{

	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_new_full", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IJ)J", "")]
	public unsafe static long Sc_recognition_context_new_full (string p0, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9, int p10, long p11)
	{
		// Each string becomes a JNI local reference before the try block. All ten are deleted in
		// the finally block whether the call returns or throws.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		IntPtr native_p1 = JNIEnv.NewString (p1);
		IntPtr native_p2 = JNIEnv.NewString (p2);
		IntPtr native_p3 = JNIEnv.NewString (p3);
		IntPtr native_p4 = JNIEnv.NewString (p4);
		IntPtr native_p5 = JNIEnv.NewString (p5);
		IntPtr native_p6 = JNIEnv.NewString (p6);
		IntPtr native_p7 = JNIEnv.NewString (p7);
		IntPtr native_p8 = JNIEnv.NewString (p8);
		IntPtr native_p9 = JNIEnv.NewString (p9);
		try {
			 // There are twelve slots. Indices 0 to 9 hold the string references in parameter
			 // order, 10 holds p10 and 11 holds p11, matching the descriptor position by position.
			 // stackalloc keeps the buffer on the stack for this call only, so no heap array is
			 // created per call.
			 const int __jnienv_count = 12;
			 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
			__jnienv [0] = new JniArgumentValue (native_p0);
			__jnienv [1] = new JniArgumentValue (native_p1);
			__jnienv [2] = new JniArgumentValue (native_p2);
			__jnienv [3] = new JniArgumentValue (native_p3);
			__jnienv [4] = new JniArgumentValue (native_p4);
			__jnienv [5] = new JniArgumentValue (native_p5);
			__jnienv [6] = new JniArgumentValue (native_p6);
			__jnienv [7] = new JniArgumentValue (native_p7);
			__jnienv [8] = new JniArgumentValue (native_p8);
			__jnienv [9] = new JniArgumentValue (native_p9);
			__jnienv [10] = new JniArgumentValue (p10);
			__jnienv [11] = new JniArgumentValue (p11);
			// The key is the method name, a dot, then the JNI descriptor. The long the Java method
			// returns is handed back unchanged.
			var __rm = _members.StaticMethods.InvokeInt64Method ("sc_recognition_context_new_full.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IJ)J", __jnienv);
			return __rm;
		} finally {
			// Local references are released explicitly, because JNI keeps them alive until they
			// are deleted or control returns to the JVM, and the local reference table has limited
			// space.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p5);
			JNIEnv.DeleteLocalRef (native_p6);
			JNIEnv.DeleteLocalRef (native_p7);
			JNIEnv.DeleteLocalRef (native_p8);
			JNIEnv.DeleteLocalRef (native_p9);
		}
	}

	/// <summary>
	/// Two longs go into slots 0 and 1, and the long result is returned as received. No strings or
	/// arrays are involved, so there is nothing to clean up.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_new_full_6", "(JJ)J", "")]
	public unsafe static long Sc_recognition_context_new_full_6 (long p0, long p1)
	{
		 const int __jnienv_count = 2;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		var __rm = _members.StaticMethods.InvokeInt64Method ("sc_recognition_context_new_full_6.(JJ)J", __jnienv);
		return __rm;
	}

	/// <summary>
	/// Sends a frame as a Java byte[] together with two longs, and returns a long. The managed
	/// array is copied into a new Java array before the call and copied back afterwards. For
	/// example, a 460,800-byte buffer is copied twice on every call.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_process_frame", "(JJ[B)J", "")]
	public unsafe static long Sc_recognition_context_process_frame (long p0, long p1, byte[] p2)
	{
		// NewArray creates the Java-side copy of p2. native_p2 is the local reference to that
		// copy, used as slot 2.
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		try {
			 const int __jnienv_count = 3;
			 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
			__jnienv [0] = new JniArgumentValue (p0);
			__jnienv [1] = new JniArgumentValue (p1);
			__jnienv [2] = new JniArgumentValue (native_p2);
			var __rm = _members.StaticMethods.InvokeInt64Method ("sc_recognition_context_process_frame.(JJ[B)J", __jnienv);
			return __rm;
		} finally {
			// The null check skips both the copy-back and the delete when no managed array was
			// supplied.
			if (p2 != null) {
				// The copy-back must run before DeleteLocalRef, because it reads through
				// native_p2, which cannot be used once deleted. Any bytes the Java method wrote
				// into its array land in p2 here.
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			// Keeps p2 reachable until the finally block has finished with it.
			GC.KeepAlive (p2);
		}
	}


	/// <summary>
	/// This variant passes the frame as a long in slot 2 instead of a byte[]. Unlike
	/// Sc_recognition_context_process_frame, it has no array copy and no local reference to clean
	/// up.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_process_frame_address", "(JJJ)J", "")]
	public unsafe static long Sc_recognition_context_process_frame_address (long p0, long p1, long p2)
	{
		 const int __jnienv_count = 3;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		__jnienv [2] = new JniArgumentValue (p2);
		var __rm = _members.StaticMethods.InvokeInt64Method ("sc_recognition_context_process_frame_address.(JJJ)J", __jnienv);
		return __rm;
	}

	/// <summary>
	/// Uses the same marshalling as Sc_recognition_context_process_frame, plus one extra long after
	/// the array. The descriptor (JJ[BJ)J places that long in slot 3, so swapping p3 with p0 or p1
	/// still compiles but sends the values to the wrong Java parameters.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_process_frame_with_timestamp", "(JJ[BJ)J", "")]
	public unsafe static long Sc_recognition_context_process_frame_with_timestamp (long p0, long p1, byte[] p2, long p3)
	{
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		try {
			 const int __jnienv_count = 4;
			 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
			__jnienv [0] = new JniArgumentValue (p0);
			__jnienv [1] = new JniArgumentValue (p1);
			__jnienv [2] = new JniArgumentValue (native_p2);
			__jnienv [3] = new JniArgumentValue (p3);
			var __rm = _members.StaticMethods.InvokeInt64Method ("sc_recognition_context_process_frame_with_timestamp.(JJ[BJ)J", __jnienv);
			return __rm;
		} finally {
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			GC.KeepAlive (p2);
		}
	}


	/// <summary>
	/// Four longs fill slots 0 to 3 in parameter order, and a long comes back. Nothing is copied
	/// here, in contrast to the byte[] frame methods.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_process_planes", "(JJJJ)J", "")]
	public unsafe static long Sc_recognition_context_process_planes (long p0, long p1, long p2, long p3)
	{
		 const int __jnienv_count = 4;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		__jnienv [2] = new JniArgumentValue (p2);
		__jnienv [3] = new JniArgumentValue (p3);
		var __rm = _members.StaticMethods.InvokeInt64Method ("sc_recognition_context_process_planes.(JJJJ)J", __jnienv);
		return __rm;
	}

	/// <summary>
	/// Forwards the context handle to the Java release method. Nothing in this class clears or
	/// records p0, so keeping track of which handles have been released is left to the caller.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_release", "(J)V", "")]
	public unsafe static void Sc_recognition_context_release (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_release.(J)V", __jnienv);
	}

	/// <summary>
	/// This method and Sc_recognition_context_report_auto_focus_start each pass only the context
	/// handle to a void Java method. Nothing here records which of the two was called last, so
	/// pairing them is up to the caller.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_report_auto_focus_done", "(J)V", "")]
	public unsafe static void Sc_recognition_context_report_auto_focus_done (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_report_auto_focus_done.(J)V", __jnienv);
	}

	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_report_auto_focus_start", "(J)V", "")]
	public unsafe static void Sc_recognition_context_report_auto_focus_start (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_report_auto_focus_start.(J)V", __jnienv);
	}

	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_report_camera_adjusts_focus", "(JI)V", "")]
	public unsafe static void Sc_recognition_context_report_camera_adjusts_focus (long p0, int p1)
	{
		 const int __jnienv_count = 2;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_report_camera_adjusts_focus.(JI)V", __jnienv);
	}

	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_report_camera_facing_direction", "(JI)V", "")]
	public unsafe static void Sc_recognition_context_report_camera_facing_direction (long p0, int p1)
	{
		 const int __jnienv_count = 2;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_report_camera_facing_direction.(JI)V", __jnienv);
	}

	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_report_device_orientation", "(JI)V", "")]
	public unsafe static void Sc_recognition_context_report_device_orientation (long p0, int p1)
	{
		 const int __jnienv_count = 2;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_report_device_orientation.(JI)V", __jnienv);
	}

	/// <summary>
	/// p1 travels as a Java long, so the full 64-bit seed reaches the Java side without truncation.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_seed_rand", "(JJ)V", "")]
	public unsafe static void Sc_recognition_context_seed_rand (long p0, long p1)
	{
		 const int __jnienv_count = 2;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_seed_rand.(JJ)V", __jnienv);
	}

	/// <summary>
	/// The name exists as a JNI local string only for the duration of the call. It is deleted in
	/// the finally block, so the Java side holds no reference created here once the method returns.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_set_device_name", "(JLjava/lang/String;)V", "")]
	public unsafe static void Sc_recognition_context_set_device_name (long p0, string p1)
	{
		IntPtr native_p1 = JNIEnv.NewString (p1);
		try {
			 const int __jnienv_count = 2;
			 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
			__jnienv [0] = new JniArgumentValue (p0);
			__jnienv [1] = new JniArgumentValue (native_p1);
			_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_set_device_name.(JLjava/lang/String;)V", __jnienv);
		} finally {
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	/// <summary>
	/// Uses the same string marshalling and cleanup as Sc_recognition_context_set_device_name, with
	/// a different target method.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_set_dlog_filter", "(JLjava/lang/String;)V", "")]
	public unsafe static void Sc_recognition_context_set_dlog_filter (long p0, string p1)
	{
		IntPtr native_p1 = JNIEnv.NewString (p1);
		try {
			 const int __jnienv_count = 2;
			 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
			__jnienv [0] = new JniArgumentValue (p0);
			__jnienv [1] = new JniArgumentValue (native_p1);
			_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_set_dlog_filter.(JLjava/lang/String;)V", __jnienv);
		} finally {
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	/// <summary>
	/// Both floats travel as Java floats (F) and keep single precision. A caller holding double
	/// coordinates loses precision when it converts them to call this method.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_set_geographical_location", "(JFF)V", "")]
	public unsafe static void Sc_recognition_context_set_geographical_location (long p0, float p1, float p2)
	{
		 const int __jnienv_count = 3;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		__jnienv [2] = new JniArgumentValue (p2);
		_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_set_geographical_location.(JFF)V", __jnienv);
	}

	/// <summary>
	/// Sends three longs: the context handle in slot 0 and two further values in slots 1 and 2. All
	/// three are forwarded unchanged and not interpreted here.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_set_resource_loader_callback", "(JJJ)V", "")]
	public unsafe static void Sc_recognition_context_set_resource_loader_callback (long p0, long p1, long p2)
	{
		 const int __jnienv_count = 3;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		__jnienv [2] = new JniArgumentValue (p2);
		_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_set_resource_loader_callback.(JJJ)V", __jnienv);
	}

	/// <summary>
	/// Returns the Java int as it is, with no conversion to bool. Callers decide how to treat zero
	/// and nonzero values.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_should_show_warning", "(JI)I", "")]
	public unsafe static int Sc_recognition_context_should_show_warning (long p0, int p1)
	{
		 const int __jnienv_count = 2;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		var __rm = _members.StaticMethods.InvokeInt32Method ("sc_recognition_context_should_show_warning.(JI)I", __jnienv);
		return __rm;
	}

	/// <summary>
	/// Only the context handle is sent. Because the return type is void, any effect shows up only
	/// through later calls on the same context.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_start_new_frame_sequence", "(J)V", "")]
	public unsafe static void Sc_recognition_context_start_new_frame_sequence (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		_members.StaticMethods.InvokeVoidMethod ("sc_recognition_context_start_new_frame_sequence.(J)V", __jnienv);
	}

	/// <summary>
	/// Returns a long, not a managed object. This class also has Sc_timing_infos_free, which takes
	/// one long, and nothing here frees the result automatically.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_recognition_context_timing_infos_get", "(J)J", "")]
	public unsafe static long Sc_recognition_context_timing_infos_get (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeInt64Method ("sc_recognition_context_timing_infos_get.(J)J", __jnienv);
		return __rm;
	}

	/// <summary>
	/// The result comes back as a long rather than as C# floats, and this method does not unpack
	/// it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_rectangle_f_get_center", "(J)J", "")]
	public unsafe static long Sc_rectangle_f_get_center (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeInt64Method ("sc_rectangle_f_get_center.(J)J", __jnienv);
		return __rm;
	}

	/// <summary>
	/// The four floats fill slots 0 to 3 in parameter order, matching (FFFF). The long returned has
	/// the same type as the argument of Sc_rectangle_f_get_center.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_rectangle_f_make", "(FFFF)J", "")]
	public unsafe static long Sc_rectangle_f_make (float p0, float p1, float p2, float p3)
	{
		 const int __jnienv_count = 4;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		__jnienv [2] = new JniArgumentValue (p2);
		__jnienv [3] = new JniArgumentValue (p3);
		var __rm = _members.StaticMethods.InvokeInt64Method ("sc_rectangle_f_make.(FFFF)J", __jnienv);
		return __rm;
	}

	/// <summary>
	/// Passes the handle to a void Java method. This class does not record whether a handle has
	/// already been passed here.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_string_array_free", "(J)V", "")]
	public unsafe static void Sc_string_array_free (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		_members.StaticMethods.InvokeVoidMethod ("sc_string_array_free.(J)V", __jnienv);
	}

	/// <summary>
	/// The index p1 is forwarded without a bounds check. The Java method returns an object
	/// reference, which is then turned into a C# string.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_string_array_get_at", "(JI)Ljava/lang/String;", "")]
	public unsafe static string Sc_string_array_get_at (long p0, int p1)
	{
		 const int __jnienv_count = 2;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		var __rm = _members.StaticMethods.InvokeObjectMethod ("sc_string_array_get_at.(JI)Ljava/lang/String;", __jnienv);
		// TransferLocalRef hands ownership of the returned local reference to GetString, which
		// releases it after reading the characters. That is why there is no finally block for the
		// result.
		return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// String in, int out. The name's local reference is deleted after the call, and the int is
	/// returned without validation, so an unrecognised name yields whatever value the Java method
	/// produces.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_from_string", "(Ljava/lang/String;)I", "")]
	public unsafe static int Sc_symbology_from_string (string p0)
	{
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			 const int __jnienv_count = 1;
			 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
			__jnienv [0] = new JniArgumentValue (native_p0);
			var __rm = _members.StaticMethods.InvokeInt32Method ("sc_symbology_from_string.(Ljava/lang/String;)I", __jnienv);
			return __rm;
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	/// <summary>
	/// A void method that takes a byte[]. The array is copied to Java, and after the call the Java
	/// array's contents are copied back into p1, which is how values written by the callee reach
	/// the caller. The buffer length is whatever the caller allocated; nothing here compares it
	/// with Sc_symbology_settings_get_active_symbol_counts_length.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_fill_active_symbol_counts", "(J[B)V", "")]
	public unsafe static void Sc_symbology_settings_fill_active_symbol_counts (long p0, byte[] p1)
	{
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		try {
			 const int __jnienv_count = 2;
			 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
			__jnienv [0] = new JniArgumentValue (p0);
			__jnienv [1] = new JniArgumentValue (native_p1);
			_members.StaticMethods.InvokeVoidMethod ("sc_symbology_settings_fill_active_symbol_counts.(J[B)V", __jnienv);
		} finally {
			// Uses the same null guard and copy-then-delete order as the frame methods, for the
			// same reason.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			GC.KeepAlive (p1);
		}
	}


	/// <summary>
	/// Returns the Java int unchanged. A caller can use it to size the buffer it passes to
	/// Sc_symbology_settings_fill_active_symbol_counts.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_get_active_symbol_counts_length", "(J)I", "")]
	public unsafe static int Sc_symbology_settings_get_active_symbol_counts_length (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeInt32Method ("sc_symbology_settings_get_active_symbol_counts_length.(J)I", __jnienv);
		return __rm;
	}

	/// <summary>
	/// Returns the value as a raw int. Sc_symbology_settings_set_checksums takes an int of the same
	/// width.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_get_checksums", "(J)I", "")]
	public unsafe static int Sc_symbology_settings_get_checksums (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeInt32Method ("sc_symbology_settings_get_checksums.(J)I", __jnienv);
		return __rm;
	}

	/// <summary>
	/// Returns a long handle, not managed strings, and does no conversion here.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_get_enabled_extensions", "(J)J", "")]
	public unsafe static long Sc_symbology_settings_get_enabled_extensions (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeInt64Method ("sc_symbology_settings_get_enabled_extensions.(J)J", __jnienv);
		return __rm;
	}

	/// <summary>
	/// Returns the symbology as an int. Sc_symbology_to_string takes an int of the same kind and
	/// returns a string from the Java side.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_get_symbology", "(J)I", "")]
	public unsafe static int Sc_symbology_settings_get_symbology (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeInt32Method ("sc_symbology_settings_get_symbology.(J)I", __jnienv);
		return __rm;
	}

	/// <summary>
	/// This method and Sc_symbology_settings_is_enabled both return the Java int unchanged rather
	/// than a bool.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_is_color_inverted_enabled", "(J)I", "")]
	public unsafe static int Sc_symbology_settings_is_color_inverted_enabled (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeInt32Method ("sc_symbology_settings_is_color_inverted_enabled.(J)I", __jnienv);
		return __rm;
	}

	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_is_enabled", "(J)I", "")]
	public unsafe static int Sc_symbology_settings_is_enabled (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeInt32Method ("sc_symbology_settings_is_enabled.(J)I", __jnienv);
		return __rm;
	}

	/// <summary>
	/// The extension name goes over as a local string reference, which is deleted in the finally
	/// block. The int result is returned without conversion.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_is_extension_enabled", "(JLjava/lang/String;)I", "")]
	public unsafe static int Sc_symbology_settings_is_extension_enabled (long p0, string p1)
	{
		IntPtr native_p1 = JNIEnv.NewString (p1);
		try {
			 const int __jnienv_count = 2;
			 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
			__jnienv [0] = new JniArgumentValue (p0);
			__jnienv [1] = new JniArgumentValue (native_p1);
			var __rm = _members.StaticMethods.InvokeInt32Method ("sc_symbology_settings_is_extension_enabled.(JLjava/lang/String;)I", __jnienv);
			return __rm;
		} finally {
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	/// <summary>
	/// Forwards only p0. This class keeps no count of retain and release calls, so keeping them
	/// balanced is left to callers.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_release", "(J)V", "")]
	public unsafe static void Sc_symbology_settings_release (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		_members.StaticMethods.InvokeVoidMethod ("sc_symbology_settings_release.(J)V", __jnienv);
	}

	/// <summary>
	/// Same single-long, void layout as Sc_symbology_settings_release.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_retain", "(J)V", "")]
	public unsafe static void Sc_symbology_settings_retain (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		_members.StaticMethods.InvokeVoidMethod ("sc_symbology_settings_retain.(J)V", __jnienv);
	}

	/// <summary>
	/// The short[] is copied to a Java short[] and, as with the byte[] methods, copied back into p1
	/// after the call. p2 is sent as a separate int in slot 2 and is not derived from p1.Length
	/// here.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_set_active_symbol_counts2", "(J[SI)V", "")]
	public unsafe static void Sc_symbology_settings_set_active_symbol_counts2 (long p0, short[] p1, int p2)
	{
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		try {
			 const int __jnienv_count = 3;
			 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
			__jnienv [0] = new JniArgumentValue (p0);
			__jnienv [1] = new JniArgumentValue (native_p1);
			__jnienv [2] = new JniArgumentValue (p2);
			_members.StaticMethods.InvokeVoidMethod ("sc_symbology_settings_set_active_symbol_counts2.(J[SI)V", __jnienv);
		} finally {
			// Same null guard as the byte[] methods: with a null p1, there is no copy-back and no
			// delete.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			GC.KeepAlive (p1);
		}
	}


	/// <summary>
	/// Each of the three int setters that follow sends the handle and an int. The Java parameter is
	/// also an int, so values such as 0 and 1 pass through as given, with no bool mapping.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_set_checksums", "(JI)V", "")]
	public unsafe static void Sc_symbology_settings_set_checksums (long p0, int p1)
	{
		 const int __jnienv_count = 2;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		_members.StaticMethods.InvokeVoidMethod ("sc_symbology_settings_set_checksums.(JI)V", __jnienv);
	}

	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_set_color_inverted_enabled", "(JI)V", "")]
	public unsafe static void Sc_symbology_settings_set_color_inverted_enabled (long p0, int p1)
	{
		 const int __jnienv_count = 2;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		_members.StaticMethods.InvokeVoidMethod ("sc_symbology_settings_set_color_inverted_enabled.(JI)V", __jnienv);
	}

	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_set_enabled", "(JI)V", "")]
	public unsafe static void Sc_symbology_settings_set_enabled (long p0, int p1)
	{
		 const int __jnienv_count = 2;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		__jnienv [1] = new JniArgumentValue (p1);
		_members.StaticMethods.InvokeVoidMethod ("sc_symbology_settings_set_enabled.(JI)V", __jnienv);
	}

	/// <summary>
	/// The extension name goes in slot 1 and the int flag in slot 2. The name's local reference is
	/// deleted in the finally block even if the call throws.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_settings_set_extension_enabled", "(JLjava/lang/String;I)V", "")]
	public unsafe static void Sc_symbology_settings_set_extension_enabled (long p0, string p1, int p2)
	{
		IntPtr native_p1 = JNIEnv.NewString (p1);
		try {
			 const int __jnienv_count = 3;
			 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
			__jnienv [0] = new JniArgumentValue (p0);
			__jnienv [1] = new JniArgumentValue (native_p1);
			__jnienv [2] = new JniArgumentValue (p2);
			_members.StaticMethods.InvokeVoidMethod ("sc_symbology_settings_set_extension_enabled.(JLjava/lang/String;I)V", __jnienv);
		} finally {
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	/// <summary>
	/// Int in, string out. Ownership of the result reference passes to GetString, as in
	/// Sc_string_array_get_at.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_symbology_to_string", "(I)Ljava/lang/String;", "")]
	public unsafe static string Sc_symbology_to_string (int p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeObjectMethod ("sc_symbology_to_string.(I)Ljava/lang/String;", __jnienv);
		// GetString releases the returned local reference because ownership is transferred, so the
		// method needs no finally block.
		return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Passes the single long to a void Java method. Nothing here marks the value as freed.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_timing_infos_free", "(J)V", "")]
	public unsafe static void Sc_timing_infos_free (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		_members.StaticMethods.InvokeVoidMethod ("sc_timing_infos_free.(J)V", __jnienv);
	}

	/// <summary>
	/// Each tracked-object getter passes the handle alone. Barcode, id and location come back as
	/// longs and the type as an int, and none of them is converted here.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_tracked_object_get_barcode", "(J)J", "")]
	public unsafe static long Sc_tracked_object_get_barcode (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeInt64Method ("sc_tracked_object_get_barcode.(J)J", __jnienv);
		return __rm;
	}

	[global::Android.Runtime.RegisterAttribute ("sc_tracked_object_get_id", "(J)J", "")]
	public unsafe static long Sc_tracked_object_get_id (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeInt64Method ("sc_tracked_object_get_id.(J)J", __jnienv);
		return __rm;
	}

	[global::Android.Runtime.RegisterAttribute ("sc_tracked_object_get_location", "(J)J", "")]
	public unsafe static long Sc_tracked_object_get_location (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeInt64Method ("sc_tracked_object_get_location.(J)J", __jnienv);
		return __rm;
	}

	[global::Android.Runtime.RegisterAttribute ("sc_tracked_object_get_type", "(J)I", "")]
	public unsafe static int Sc_tracked_object_get_type (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		var __rm = _members.StaticMethods.InvokeInt32Method ("sc_tracked_object_get_type.(J)I", __jnienv);
		return __rm;
	}

	/// <summary>
	/// Forwards only the handle. Balancing this with Sc_tracked_object_retain is left to the
	/// caller, since nothing in this class counts the calls.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_tracked_object_release", "(J)V", "")]
	public unsafe static void Sc_tracked_object_release (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		_members.StaticMethods.InvokeVoidMethod ("sc_tracked_object_release.(J)V", __jnienv);
	}

	/// <summary>
	/// Same single-long, void layout as Sc_tracked_object_release, with a different target method.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("sc_tracked_object_retain", "(J)V", "")]
	public unsafe static void Sc_tracked_object_retain (long p0)
	{
		 const int __jnienv_count = 1;
		 var __jnienv = stackalloc JniArgumentValue [__jnienv_count];
		__jnienv [0] = new JniArgumentValue (p0);
		_members.StaticMethods.InvokeVoidMethod ("sc_tracked_object_retain.(J)V", __jnienv);
	}
}
}
