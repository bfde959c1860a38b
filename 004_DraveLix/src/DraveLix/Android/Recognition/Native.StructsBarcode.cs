/*
 * Exposes native recognition and barcode routines to C# as static methods, each forwarding to one
 * static Java method through JNI. Every method packs its parameters into a stack-allocated
 * JniArgumentValue array, looks up the Java method through _members.StaticMethods by a
 * "name.signature" key, and converts the result back into a C# value. The new_ methods take no
 * arguments and return a long. Most other methods take a long as their first argument. String and
 * byte-array parameters are first turned into JNI local references, and a finally block releases
 * them, so they are freed even when the Java call throws.
 */
using System;

namespace DraveLix.Android.Recognition {
	/// <summary>Generated .cs wrapper for Java native methods.</summary>
	public partial class Native : global::Java.Lang.Object {

		/// <summary>
		/// Reads the writable data path for p0 as a Java string. GetString with TransferLocalRef
		/// takes ownership of the returned local reference and releases it after conversion, so the
		/// caller receives an ordinary C# string and holds no JNI reference.
		/// </summary>
		[global::Android.Runtime.Register ("ScRecognitionContextConfig_writable_data_path_get", "(J)Ljava/lang/String;", "")]
		static public unsafe string ScRecognitionContextConfig_writable_data_path_get (long p0)
		{
			// One slot matches the single J in the (J) signature. Because the array is
			// stack-allocated, it is reclaimed when the method returns and nothing has to free it.
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			// The key is the Java method name, a dot, then its JNI signature. Both parts must
			// match the Register attribute and the Java declaration exactly, or the lookup fails
			// at run time rather than at compile time.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("ScRecognitionContextConfig_writable_data_path_get.(J)Ljava/lang/String;", __args);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Writes a new path. The C# string is first copied into a Java string, and this method
		/// owns that string's local reference and must delete it.
		/// </summary>
		[global::Android.Runtime.Register ("ScRecognitionContextConfig_writable_data_path_set", "(JLjava/lang/String;)V", "")]
		static public unsafe void ScRecognitionContextConfig_writable_data_path_set (long p0, string p1)
		{
			// NewString yields a JNI local reference. Local references occupy a limited per-thread
			// table, which is why this one is deleted in finally instead of being left for the
			// thread to unwind.
			IntPtr jnp_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
				__args [0] = new Java.Interop.JniArgumentValue (p0);
				__args [1] = new Java.Interop.JniArgumentValue (jnp_p1);
				_members.StaticMethods.InvokeVoidMethod ("ScRecognitionContextConfig_writable_data_path_set.(JLjava/lang/String;)V", __args);
			} finally {
				// Runs whether InvokeVoidMethod returns or throws, so a failing call still
				// releases the Java string created above.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (jnp_p1);
			}
		}

		/// <summary>
		/// By its (J)J signature, position crosses JNI as one 64-bit value, not as separate
		/// coordinates. Within this class, only the ScSizeF accessors expose float fields, marked F
		/// in their signatures.
		/// </summary>
		[global::Android.Runtime.Register ("ScRectangleF_position_get", "(J)J", "")]
		static public unsafe long ScRectangleF_position_get (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("ScRectangleF_position_get.(J)J", __args);
		}

		/// <summary>
		/// Setters put the target long in slot 0 and the new value in slot 1, following the (JJ)V
		/// order. The Java side reads the slots by position, so swapping them would pass each value
		/// as the other.
		/// </summary>
		[global::Android.Runtime.Register ("ScRectangleF_position_set", "(JJ)V", "")]
		static public unsafe void ScRectangleF_position_set (long p0, long p1)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			__args [1] = new Java.Interop.JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScRectangleF_position_set.(JJ)V", __args);
		}

		/// <summary>
		/// Same pattern as the position getter: one long in, one long out through
		/// InvokeInt64Method.
		/// </summary>
		[global::Android.Runtime.Register ("ScRectangleF_size_get", "(J)J", "")]
		static public unsafe long ScRectangleF_size_get (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("ScRectangleF_size_get.(J)J", __args);
		}

		[global::Android.Runtime.Register ("ScRectangleF_size_set", "(JJ)V", "")]
		static public unsafe void ScRectangleF_size_set (long p0, long p1)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			__args [1] = new Java.Interop.JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScRectangleF_size_set.(JJ)V", __args);
		}

		/// <summary>
		/// Float fields go through InvokeSingleMethod because F in the signature is a 32-bit float.
		/// Calling InvokeInt64Method or InvokeDoubleMethod here would not match the Java return
		/// type.
		/// </summary>
		[global::Android.Runtime.Register ("ScSizeF_height_get", "(J)F", "")]
		static public unsafe float ScSizeF_height_get (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			return _members.StaticMethods.InvokeSingleMethod ("ScSizeF_height_get.(J)F", __args);
		}

		[global::Android.Runtime.Register ("ScSizeF_height_set", "(JF)V", "")]
		static public unsafe void ScSizeF_height_set (long p0, float p1)
		{
			// In the matching setter, p1 is a C# float, so the float overload of JniArgumentValue
			// is chosen and the value stays 32-bit, matching F in (JF)V.
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			__args [1] = new Java.Interop.JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScSizeF_height_set.(JF)V", __args);
		}

		[global::Android.Runtime.Register ("ScSizeF_width_get", "(J)F", "")]
		static public unsafe float ScSizeF_width_get (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			return _members.StaticMethods.InvokeSingleMethod ("ScSizeF_width_get.(J)F", __args);
		}

		[global::Android.Runtime.Register ("ScSizeF_width_set", "(JF)V", "")]
		static public unsafe void ScSizeF_width_set (long p0, float p1)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			__args [1] = new Java.Interop.JniArgumentValue (p1);
			_members.StaticMethods.InvokeVoidMethod ("ScSizeF_width_set.(JF)V", __args);
		}

		/// <summary>
		/// Returns the SpData text as a C# string, converted the same way as the writable data path
		/// getter, with ownership of the returned local reference transferred and released.
		/// </summary>
		[global::Android.Runtime.Register ("SpData_c_str_get", "(J)Ljava/lang/String;", "")]
		static public unsafe string SpData_c_str_get (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("SpData_c_str_get.(J)Ljava/lang/String;", __args);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Data comes back as a raw 64-bit value. This wrapper does not read or copy any bytes it
		/// may refer to, so interpreting it is left to the caller.
		/// </summary>
		[global::Android.Runtime.Register ("SpData_data_get", "(J)J", "")]
		static public unsafe long SpData_data_get (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("SpData_data_get.(J)J", __args);
		}

		/// <summary>
		/// Length is returned as a long through (J)J, unlike Sc_barcode_get_data_length further
		/// down, which returns an int.
		/// </summary>
		[global::Android.Runtime.Register ("SpData_length_get", "(J)J", "")]
		static public unsafe long SpData_length_get (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("SpData_length_get.(J)J", __args);
		}

		[global::Android.Runtime.Register ("VALID_UNTIL_DAY_get", "()I", "")]
		static public unsafe int VALID_UNTIL_DAY_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("VALID_UNTIL_DAY_get.()I", null);
		}

		[global::Android.Runtime.Register ("VALID_UNTIL_MONTH_get", "()I", "")]
		static public unsafe int VALID_UNTIL_MONTH_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("VALID_UNTIL_MONTH_get.()I", null);
		}

		[global::Android.Runtime.Register ("VALID_UNTIL_YEAR_get", "()I", "")]
		static public unsafe int VALID_UNTIL_YEAR_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("VALID_UNTIL_YEAR_get.()I", null);
		}

		/// <summary>
		/// Each version component is a separate int call, and nothing here joins them.
		/// VERSION_STRING_get and VERSION_SUFFIX_get fetch text through their own calls.
		/// </summary>
		[global::Android.Runtime.Register ("VERSION_DIGIT_1_get", "()I", "")]
		static public unsafe int VERSION_DIGIT_1_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("VERSION_DIGIT_1_get.()I", null);
		}

		[global::Android.Runtime.Register ("VERSION_DIGIT_2_get", "()I", "")]
		static public unsafe int VERSION_DIGIT_2_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("VERSION_DIGIT_2_get.()I", null);
		}

		[global::Android.Runtime.Register ("VERSION_DIGIT_3_get", "()I", "")]
		static public unsafe int VERSION_DIGIT_3_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("VERSION_DIGIT_3_get.()I", null);
		}

		/// <summary>
		/// Text constants use InvokeObjectMethod and then GetString with TransferLocalRef, so the
		/// Java string reference is released once it has been converted.
		/// </summary>
		[global::Android.Runtime.Register ("VERSION_STRING_get", "()Ljava/lang/String;", "")]
		static public unsafe string VERSION_STRING_get ()
		{
			var __rm = _members.StaticMethods.InvokeObjectMethod ("VERSION_STRING_get.()Ljava/lang/String;", null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("VERSION_SUFFIX_get", "()Ljava/lang/String;", "")]
		static public unsafe string VERSION_SUFFIX_get ()
		{
			var __rm = _members.StaticMethods.InvokeObjectMethod ("VERSION_SUFFIX_get.()Ljava/lang/String;", null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Each delete_ method hands a long to a void Java method and returns nothing. The wrapper
		/// keeps no record of which values were deleted, so callers must themselves avoid deleting
		/// the same value twice or using it after deletion.
		/// </summary>
		[global::Android.Runtime.Register ("delete_ScBarcodeInfo", "(J)V", "")]
		static public unsafe void Delete_ScBarcodeInfo (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScBarcodeInfo.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScEncodingArray", "(J)V", "")]
		static public unsafe void Delete_ScEncodingArray (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScEncodingArray.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScEncodingRange", "(J)V", "")]
		static public unsafe void Delete_ScEncodingRange (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScEncodingRange.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScError", "(J)V", "")]
		static public unsafe void Delete_ScError (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScError.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScFocusEvent", "(J)V", "")]
		static public unsafe void Delete_ScFocusEvent (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScFocusEvent.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScFocusOptions", "(J)V", "")]
		static public unsafe void Delete_ScFocusOptions (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScFocusOptions.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScImageBuffer", "(J)V", "")]
		static public unsafe void Delete_ScImageBuffer (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScImageBuffer.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScImagePlane", "(J)V", "")]
		static public unsafe void Delete_ScImagePlane (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScImagePlane.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScImagePlaneBuffer", "(J)V", "")]
		static public unsafe void Delete_ScImagePlaneBuffer (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScImagePlaneBuffer.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScNamedTimeInterval", "(J)V", "")]
		static public unsafe void Delete_ScNamedTimeInterval (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScNamedTimeInterval.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScNamedTimeIntervalArray", "(J)V", "")]
		static public unsafe void Delete_ScNamedTimeIntervalArray (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScNamedTimeIntervalArray.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScPoint", "(J)V", "")]
		static public unsafe void Delete_ScPoint (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScPoint.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScPointF", "(J)V", "")]
		static public unsafe void Delete_ScPointF (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScPointF.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScProcessFrameResult", "(J)V", "")]
		static public unsafe void Delete_ScProcessFrameResult (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScProcessFrameResult.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScQuadrilateral", "(J)V", "")]
		static public unsafe void Delete_ScQuadrilateral (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScQuadrilateral.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScQuadrilateralF", "(J)V", "")]
		static public unsafe void Delete_ScQuadrilateralF (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScQuadrilateralF.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScRecognitionContextConfig", "(J)V", "")]
		static public unsafe void Delete_ScRecognitionContextConfig (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScRecognitionContextConfig.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScRectangleF", "(J)V", "")]
		static public unsafe void Delete_ScRectangleF (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScRectangleF.(J)V", __args);
		}

		[global::Android.Runtime.Register ("delete_ScSizeF", "(J)V", "")]
		static public unsafe void Delete_ScSizeF (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("delete_ScSizeF.(J)V", __args);
		}

		/// <summary>
		/// Each new_ method takes no arguments and returns a long through InvokeInt64Method. This
		/// is the same kind of value that the delete_ methods and field accessors above take as
		/// their first argument.
		/// </summary>
		[global::Android.Runtime.Register ("new_ScBarcodeInfo", "()J", "")]
		static public unsafe long New_ScBarcodeInfo ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScBarcodeInfo.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScEncodingArray", "()J", "")]
		static public unsafe long New_ScEncodingArray ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScEncodingArray.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScEncodingRange", "()J", "")]
		static public unsafe long New_ScEncodingRange ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScEncodingRange.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScError", "()J", "")]
		static public unsafe long New_ScError ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScError.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScFocusEvent", "()J", "")]
		static public unsafe long New_ScFocusEvent ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScFocusEvent.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScFocusOptions", "()J", "")]
		static public unsafe long New_ScFocusOptions ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScFocusOptions.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScImageBuffer", "()J", "")]
		static public unsafe long New_ScImageBuffer ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScImageBuffer.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScImagePlane", "()J", "")]
		static public unsafe long New_ScImagePlane ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScImagePlane.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScImagePlaneBuffer", "()J", "")]
		static public unsafe long New_ScImagePlaneBuffer ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScImagePlaneBuffer.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScNamedTimeInterval", "()J", "")]
		static public unsafe long New_ScNamedTimeInterval ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScNamedTimeInterval.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScNamedTimeIntervalArray", "()J", "")]
		static public unsafe long New_ScNamedTimeIntervalArray ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScNamedTimeIntervalArray.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScPoint", "()J", "")]
		static public unsafe long New_ScPoint ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScPoint.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScPointF", "()J", "")]
		static public unsafe long New_ScPointF ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScPointF.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScProcessFrameResult", "()J", "")]
		static public unsafe long New_ScProcessFrameResult ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScProcessFrameResult.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScQuadrilateral", "()J", "")]
		static public unsafe long New_ScQuadrilateral ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScQuadrilateral.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScQuadrilateralF", "()J", "")]
		static public unsafe long New_ScQuadrilateralF ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScQuadrilateralF.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScRecognitionContextConfig", "()J", "")]
		static public unsafe long New_ScRecognitionContextConfig ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScRecognitionContextConfig.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScRectangleF", "()J", "")]
		static public unsafe long New_ScRectangleF ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScRectangleF.()J", null);
		}

		[global::Android.Runtime.Register ("new_ScSizeF", "()J", "")]
		static public unsafe long New_ScSizeF ()
		{
			return _members.StaticMethods.InvokeInt64Method ("new_ScSizeF.()J", null);
		}

		/// <summary>
		/// Both arguments cross as 64-bit longs per (JJ)J, and the result returns the same way. Two
		/// slots are packed, p0 first and p1 second, in signature order.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_array_get_item_at", "(JJ)J", "")]
		static public unsafe long Sc_barcode_array_get_item_at (long p0, long p1)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			__args [1] = new Java.Interop.JniArgumentValue (p1);
			return _members.StaticMethods.InvokeInt64Method ("sc_barcode_array_get_item_at.(JJ)J", __args);
		}

		/// <summary>
		/// The size is returned as a long through (J)J, not an int. Code that stores it in an int
		/// narrows it.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_array_get_size", "(J)J", "")]
		static public unsafe long Sc_barcode_array_get_size (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_barcode_array_get_size.(J)J", __args);
		}

		/// <summary>
		/// A void call taking one long, built the same way as the delete_ methods.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_array_release", "(J)V", "")]
		static public unsafe void Sc_barcode_array_release (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("sc_barcode_array_release.(J)V", __args);
		}

		/// <summary>
		/// Returns a long through (J)J. This wrapper produces no C# string or byte array, so any
		/// text has to be read through further calls.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_convert_data_to_utf8", "(J)J", "")]
		static public unsafe long Sc_barcode_convert_data_to_utf8 (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_barcode_convert_data_to_utf8.(J)J", __args);
		}

		/// <summary>
		/// Passes a managed byte array to Java and copies the Java array's contents back
		/// afterwards, so any bytes the Java side writes end up in p1.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_fill_data", "(J[B)V", "")]
		static public unsafe void Sc_barcode_fill_data (long p0, byte[] p1)
		{
			// NewArray copies the current contents of p1 into a new Java byte array. From here on,
			// writes made by Java land in that copy, not in p1, until CopyArray runs.
			IntPtr jnp_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			try {
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [2];
				__args [0] = new Java.Interop.JniArgumentValue (p0);
				__args [1] = new Java.Interop.JniArgumentValue (jnp_p1);
				_members.StaticMethods.InvokeVoidMethod ("sc_barcode_fill_data.(J[B)V", __args);
			} finally {
				// Only a non-null p1 has a buffer to receive data, so the copy-back and release
				// run only in that case.
				if (p1 != null) {
					// CopyArray writes the Java array's bytes back into p1, which is how filled
					// data reaches the caller. It has to run before DeleteLocalRef frees the Java
					// array it reads from.
					global::Android.Runtime.JNIEnv.CopyArray (jnp_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (jnp_p1);
					// Keeps p1 reachable until the copy-back and release above have finished.
					global::System.GC.KeepAlive (p1);
				}
			}
		}

		/// <summary>
		/// A void call taking one long, the same shape as the delete_ methods.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_generator_free", "(J)V", "")]
		static public unsafe void Sc_barcode_generator_free (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("sc_barcode_generator_free.(J)V", __args);
		}

		/// <summary>
		/// Uses the same byte-array pattern as Sc_barcode_fill_data, plus three more longs. The
		/// result is held in __ret so that it can be returned after the finally block has copied p1
		/// back and released the Java array.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_generator_generate", "(J[BJJJ)J", "")]
		static public unsafe long Sc_barcode_generator_generate (long p0, byte[] p1, long p2, long p3, long p4)
		{
			IntPtr jnp_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			long __ret;
			try {
				// Five slots in the order of (J[BJJJ): a long, the Java byte-array reference, then
				// three longs. The array slot must hold jnp_p1, not p1, because only the JNI
				// reference can cross.
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [5];
				__args [0] = new Java.Interop.JniArgumentValue (p0);
				__args [1] = new Java.Interop.JniArgumentValue (jnp_p1);
				__args [2] = new Java.Interop.JniArgumentValue (p2);
				__args [3] = new Java.Interop.JniArgumentValue (p3);
				__args [4] = new Java.Interop.JniArgumentValue (p4);
				__ret = _members.StaticMethods.InvokeInt64Method ("sc_barcode_generator_generate.(J[BJJJ)J", __args);
			} finally {
				if (p1 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (jnp_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (jnp_p1);
				}
			}
			// Unlike the fill method, KeepAlive here sits after the finally block, so it runs
			// whether or not p1 is null.
			global::System.GC.KeepAlive (p1);
			return __ret;
		}

		/// <summary>
		/// The signature (JIJ) means long, int, long. p1 goes through the int overload of
		/// JniArgumentValue, so it is passed as 32 bits, matching I.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_generator_new", "(JIJ)J", "")]
		static public unsafe long Sc_barcode_generator_new (long p0, int p1, long p2)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [3];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			__args [1] = new Java.Interop.JniArgumentValue (p1);
			__args [2] = new Java.Interop.JniArgumentValue (p2);
			return _members.StaticMethods.InvokeInt64Method ("sc_barcode_generator_new.(JIJ)J", __args);
		}

		/// <summary>
		/// Worked reading of the signature: (JILjava/lang/String;J)J is long, int, String, long,
		/// returning long. That is why four slots are filled and the string goes in the third slot
		/// as a JNI reference.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_generator_new_with_options", "(JILjava/lang/String;J)J", "")]
		static public unsafe long Sc_barcode_generator_new_with_options (long p0, int p1, string p2, long p3)
		{
			IntPtr jnp_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			long __ret;
			try {
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [4];
				__args [0] = new Java.Interop.JniArgumentValue (p0);
				__args [1] = new Java.Interop.JniArgumentValue (p1);
				__args [2] = new Java.Interop.JniArgumentValue (jnp_p2);
				__args [3] = new Java.Interop.JniArgumentValue (p3);
				__ret = _members.StaticMethods.InvokeInt64Method ("sc_barcode_generator_new_with_options.(JILjava/lang/String;J)J", __args);
			} finally {
				// Only the string reference needs releasing. The returned long carries no JNI
				// ownership and can be returned after finally has run.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (jnp_p2);
			}
			return __ret;
		}

		/// <summary>
		/// Same string-handling pattern as the writable data path setter, with an extra long placed
		/// after the string, as in (JLjava/lang/String;J)V.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_generator_set_options", "(JLjava/lang/String;J)V", "")]
		static public unsafe void Sc_barcode_generator_set_options (long p0, string p1, long p2)
		{
			IntPtr jnp_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [3];
				__args [0] = new Java.Interop.JniArgumentValue (p0);
				__args [1] = new Java.Interop.JniArgumentValue (jnp_p1);
				__args [2] = new Java.Interop.JniArgumentValue (p2);
				_members.StaticMethods.InvokeVoidMethod ("sc_barcode_generator_set_options.(JLjava/lang/String;J)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (jnp_p1);
			}
		}

		[global::Android.Runtime.Register ("sc_barcode_get_composite_flag", "(J)I", "")]
		static public unsafe int Sc_barcode_get_composite_flag (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt32Method ("sc_barcode_get_composite_flag.(J)I", __args);
		}

		/// <summary>
		/// The encoding comes back as a long, not as a string or enum. Reading its contents takes
		/// further calls.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_get_data_encoding", "(J)J", "")]
		static public unsafe long Sc_barcode_get_data_encoding (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_barcode_get_data_encoding.(J)J", __args);
		}

		/// <summary>
		/// The length is an int here, per (J)I, whereas SpData_length_get returns a long.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_get_data_length", "(J)I", "")]
		static public unsafe int Sc_barcode_get_data_length (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt32Method ("sc_barcode_get_data_length.(J)I", __args);
		}

		/// <summary>
		/// Converted to a C# string the same way as the other string getters, with ownership of the
		/// returned local reference transferred.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_get_file_id", "(J)Ljava/lang/String;", "")]
		static public unsafe string Sc_barcode_get_file_id (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("sc_barcode_get_file_id.(J)Ljava/lang/String;", __args);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Returns a 64-bit value through (J)J with no further conversion.
		/// </summary>
		[global::Android.Runtime.Register ("sc_barcode_get_frame_id", "(J)J", "")]
		static public unsafe long Sc_barcode_get_frame_id (long p0)
		{
			Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
			__args [0] = new Java.Interop.JniArgumentValue (p0);
			return _members.StaticMethods.InvokeInt64Method ("sc_barcode_get_frame_id.(J)J", __args);
		}

	}
}
