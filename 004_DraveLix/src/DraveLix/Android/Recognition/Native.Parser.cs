/*
 * Exposes static methods of the Java class com/evsanix/recognition/Native to C#. Each wrapper
 * packs its arguments into stackalloc'd JniArgumentValue slots and invokes the matching static
 * Java method through _members. The long values passed in and returned are only forwarded, never
 * read here, and they are the only link between the sc_ method and the sp_ families for parsers,
 * parser results, fields, transformation data and transformations. String arguments become Java
 * local references that are deleted in finally. Array arguments are copied into new Java arrays
 * and copied back afterwards, so a Java method can hand data back through them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']"
	public partial class Native : global::Java.Lang.Object {

		/// <summary>
		/// Binds the Java class com/evsanix/recognition/Native. Each wrapper below finds its method
		/// through this object by a "name.signature" key. That key has to match the Register
		/// signature exactly, or the lookup fails when the method is first called.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/recognition/Native", typeof (Native));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sc_verify_license_key_and_restrict_settings' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='long']]"
		[global::Android.Runtime.Register ("sc_verify_license_key_and_restrict_settings", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)I", "")]
		public unsafe static int Sc_verify_license_key_and_restrict_settings (string p0, string p1, string p2, string p3, long p4)
		{
			// All four Java strings are created before the try, so finally deletes each of them
			// even when the Java method throws. Deleting them keeps the thread's local reference
			// table from filling up when this is called many times without returning to Java.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				// The descriptor lists four Strings and then J, so p4 must stay in the last slot.
				// Reordering __args without changing the key would pass values of the wrong JNI
				// type.
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				var __rm = _members.StaticMethods.InvokeInt32Method ("sc_verify_license_key_and_restrict_settings.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;J)I", __args);
				// The int comes back as Java returned it; no value is checked or mapped here.
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_data_free' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_data_free", "(J)V", "")]
		public unsafe static void Sp_data_free (long p0)
		{
			// Only primitive arguments are passed, so there is no local reference to release and
			// no try/finally. The stackalloc'd slot is gone when the method returns.
			const string __id = "sp_data_free.(J)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_field_get_issue' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("sp_field_get_issue", "(JJ)J", "")]
		public unsafe static long Sp_field_get_issue (long p0, long p1)
		{
			const string __id = "sp_field_get_issue.(JJ)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			// The trailing J in "(JJ)J" is why InvokeInt64Method is used. Methods ending in I,
			// such as Sp_parser_result_is_ok, use InvokeInt32Method instead, and the two choices
			// have to agree with the key.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_field_get_issues_count' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_field_get_issues_count", "(J)J", "")]
		public unsafe static long Sp_field_get_issues_count (long p0)
		{
			const string __id = "sp_field_get_issues_count.(J)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// One long goes in and one long comes out, the same shape as the other single-handle
			// getters below.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_field_get_json_values' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_field_get_json_values", "(J)J", "")]
		public unsafe static long Sp_field_get_json_values (long p0)
		{
			const string __id = "sp_field_get_json_values.(J)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// The result is a long, not a .NET string; turning it into text is left to the caller.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_field_get_name' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_field_get_name", "(J)J", "")]
		public unsafe static long Sp_field_get_name (long p0)
		{
			const string __id = "sp_field_get_name.(J)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// Like the JSON getter above, this hands back a long rather than text.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_field_get_string_value' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_field_get_string_value", "(J)J", "")]
		public unsafe static long Sp_field_get_string_value (long p0)
		{
			const string __id = "sp_field_get_string_value.(J)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_parser_free' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_parser_free", "(J)V", "")]
		public unsafe static void Sp_parser_free (long p0)
		{
			const string __id = "sp_parser_free.(J)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// The long is passed through without any check. Which free method a given value
			// belongs to is up to the code that obtained it.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_parser_new_with_context' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='int'] and parameter[3][@type='long[]']]"
		[global::Android.Runtime.Register ("sp_parser_new_with_context", "(JI[J)J", "")]
		public unsafe static long Sp_parser_new_with_context (long p0, int p1, long[] p2)
		{
			// NewArray copies p2 into a fresh Java long[] before the call. When p2 is null,
			// finally skips both the copy-back and the delete.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			long __rm;
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				// __rm is assigned inside the try and returned only after finally, so the
				// copy-back into p2 is finished before the caller sees the result.
				__rm = _members.StaticMethods.InvokeInt64Method ("sp_parser_new_with_context.(JI[J)J", __args);
			} finally {
				if (p2 != null) {
					// Copies the Java array back into p2, so values Java wrote are visible to the
					// caller. For example, if p2 is new long[1] and Java stores 7 in element 0,
					// p2[0] is 7 afterwards. This also runs when the call throws.
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
			}
			// Keeps the managed array reachable until after the call and the copy-back.
			GC.KeepAlive (p2);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_parser_parse_string' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='long[]']]"
		[global::Android.Runtime.Register ("sp_parser_parse_string", "(J[B[J)I", "")]
		public unsafe static int Sp_parser_parse_string (long p0, byte[] p1, long[] p2)
		{
			// Both Java arrays exist for the whole call; p1 carries the bytes and p2 has room for
			// longs the Java side may fill.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			int __rm;
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_p2);
				// "(J[B[J)I" gives the order: the long, then the byte array, then the long array,
				// with an int returned.
				__rm = _members.StaticMethods.InvokeInt32Method ("sp_parser_parse_string.(J[B[J)I", __args);
			} finally {
				if (p1 != null) {
					// The byte array is copied back too, so any change Java makes to the bytes
					// shows up in the caller's p1.
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					// p2 is copied back independently, so a null p1 does not stop results from
					// reaching a non-null p2.
					global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				}
			}
			// Both arrays are kept alive until this point, after all copy-backs.
			GC.KeepAlive (p1);
			GC.KeepAlive (p2);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_parser_result_free' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_parser_result_free", "(J)V", "")]
		public unsafe static void Sp_parser_result_free (long p0)
		{
			const string __id = "sp_parser_result_free.(J)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// Takes the same single long as the other free methods and returns nothing.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_parser_result_get_error_message' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_parser_result_get_error_message", "(J)J", "")]
		public unsafe static long Sp_parser_result_get_error_message (long p0)
		{
			const string __id = "sp_parser_result_get_error_message.(J)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// As with the field getters, the message comes back as a long, not as a string.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_parser_result_get_field_by_index' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("sp_parser_result_get_field_by_index", "(JJ)J", "")]
		public unsafe static long Sp_parser_result_get_field_by_index (long p0, long p1)
		{
			const string __id = "sp_parser_result_get_field_by_index.(JJ)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			// p0 and p1 are both jlongs, so the second argument is a 64-bit value, not an int.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_parser_result_get_field_by_name' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("sp_parser_result_get_field_by_name", "(JLjava/lang/String;)J", "")]
		public unsafe static long Sp_parser_result_get_field_by_name (long p0, string p1)
		{
			// The name is turned into a Java string for the call, and finally deletes it on every
			// path.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// The descriptor's "JLjava/lang/String;" means the long comes first, so __args [0]
				// must stay p0.
				var __rm = _members.StaticMethods.InvokeInt64Method ("sp_parser_result_get_field_by_name.(JLjava/lang/String;)J", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_parser_result_get_fields_count' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_parser_result_get_fields_count", "(J)J", "")]
		public unsafe static long Sp_parser_result_get_fields_count (long p0)
		{
			const string __id = "sp_parser_result_get_fields_count.(J)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// The count comes back as a long; a caller that narrows it to int has to handle values
			// above int.MaxValue itself.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_parser_result_get_json_values' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_parser_result_get_json_values", "(J)J", "")]
		public unsafe static long Sp_parser_result_get_json_values (long p0)
		{
			const string __id = "sp_parser_result_get_json_values.(J)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// Same single-long getter shape as Sp_field_get_json_values.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_parser_result_is_ok' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_parser_result_is_ok", "(J)I", "")]
		public unsafe static int Sp_parser_result_is_ok (long p0)
		{
			const string __id = "sp_parser_result_is_ok.(J)I";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// Returns an int from InvokeInt32Method because the descriptor ends in I; how its
			// values are read is up to the caller.
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_parser_set_options' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("sp_parser_set_options", "(J[B)J", "")]
		public unsafe static long Sp_parser_set_options (long p0, byte[] p1)
		{
			// p1 is copied into a Java byte[]; a null p1 skips the copy-back and delete in
			// finally.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			long __rm;
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// Both the key and InvokeInt64Method follow "(J[B)J", so the result is a long.
				__rm = _members.StaticMethods.InvokeInt64Method ("sp_parser_set_options.(J[B)J", __args);
			} finally {
				if (p1 != null) {
					// Writes the Java array back into p1 after the call, even when the call
					// throws.
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			// Holds p1 reachable until the copy-back above has finished.
			GC.KeepAlive (p1);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_data_array_get' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_data_array_get", "(JJ)J", "")]
		public unsafe static long Sp_transformation_data_array_get (long p0, long p1)
		{
			const string __id = "sp_transformation_data_array_get.(JJ)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			// "(JJ)J": the two longs keep their order and the long result is returned unchanged.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_data_array_set' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_data_array_set", "(JJJ)V", "")]
		public unsafe static void Sp_transformation_data_array_set (long p0, long p1, long p2)
		{
			const string __id = "sp_transformation_data_array_set.(JJJ)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			__args [2] = new global::Java.Interop.JniArgumentValue (p2);
			// "(JJJ)V" takes three longs and returns nothing; swapping p1 and p2 would go
			// unnoticed by the JNI call because all three have the same type.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_data_free' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_data_free", "(J)V", "")]
		public unsafe static void Sp_transformation_data_free (long p0)
		{
			const string __id = "sp_transformation_data_free.(J)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// Single-long void call, built the same way as the other free methods.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_data_free_array' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_data_free_array", "(J)V", "")]
		public unsafe static void Sp_transformation_data_free_array (long p0)
		{
			const string __id = "sp_transformation_data_free_array.(J)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// A separate entry point from Sp_transformation_data_free; the wrapper does not decide
			// which one applies to a given value.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_data_get_byte_value' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_data_get_byte_value", "(J)J", "")]
		public unsafe static long Sp_transformation_data_get_byte_value (long p0)
		{
			const string __id = "sp_transformation_data_get_byte_value.(J)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// Despite the name, the Java method returns a long here, and it is passed back as a
			// long.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_data_get_error_message' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_data_get_error_message", "(J)J", "")]
		public unsafe static long Sp_transformation_data_get_error_message (long p0)
		{
			const string __id = "sp_transformation_data_get_error_message.(J)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// Error text, like the other getters, crosses as a long value.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_data_get_string_value' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_data_get_string_value", "(J)J", "")]
		public unsafe static long Sp_transformation_data_get_string_value (long p0)
		{
			const string __id = "sp_transformation_data_get_string_value.(J)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// Returns the long from Java without turning it into text.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_data_get_type' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_data_get_type", "(J)J", "")]
		public unsafe static long Sp_transformation_data_get_type (long p0)
		{
			const string __id = "sp_transformation_data_get_type.(J)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// The type comes back as a long; no mapping to a .NET enum happens here.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_data_is_ok' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_data_is_ok", "(J)I", "")]
		public unsafe static int Sp_transformation_data_is_ok (long p0)
		{
			const string __id = "sp_transformation_data_is_ok.(J)I";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// Same int-returning check shape as Sp_parser_result_is_ok.
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_data_make_array' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_data_make_array", "(J)J", "")]
		public unsafe static long Sp_transformation_data_make_array (long p0)
		{
			const string __id = "sp_transformation_data_make_array.(J)J";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// One long goes in and a long comes back, the same shape as the getters above.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_data_new' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long'] and parameter[4][@type='byte[]'] and parameter[5][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_data_new", "(Ljava/lang/String;Ljava/lang/String;J[BJ)J", "")]
		public unsafe static long Sp_transformation_data_new (string p0, string p1, long p2, byte[] p3, long p4)
		{
			// The two strings and the byte array are all created before the try, so finally can
			// release every one of them.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewArray (p3);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_p3);
				__args [4] = new global::Java.Interop.JniArgumentValue (p4);
				// Five slots in the order "(String, String, J, [B, J)": p2 and p4 are primitives
				// placed straight into __args, while p0, p1 and p3 go in as references.
				var __rm = _members.StaticMethods.InvokeInt64Method ("sp_transformation_data_new.(Ljava/lang/String;Ljava/lang/String;J[BJ)J", __args);
				return __rm;
			} finally {
				// The strings are deleted without a null check, but the array is copied back and
				// deleted only when p3 is not null.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				if (p3 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p3, p3);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_data_new_no_raw' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_data_new_no_raw", "(Ljava/lang/String;Ljava/lang/String;J)J", "")]
		public unsafe static long Sp_transformation_data_new_no_raw (string p0, string p1, long p2)
		{
			// The same call as Sp_transformation_data_new without the byte array and the trailing
			// long, so only two local references need releasing.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				// "(Ljava/lang/String;Ljava/lang/String;J)J" fixes three arguments: two strings
				// and then a long.
				var __rm = _members.StaticMethods.InvokeInt64Method ("sp_transformation_data_new_no_raw.(Ljava/lang/String;Ljava/lang/String;J)J", __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_free' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_free", "(J)V", "")]
		public unsafe static void Sp_transformation_free (long p0)
		{
			const string __id = "sp_transformation_free.(J)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			// Void call with one long and nothing to release.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_from_json' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_from_json", "(JLjava/lang/String;J)J", "")]
		public unsafe static long Sp_transformation_from_json (long p0, string p1, long p2)
		{
			// The JSON text becomes one Java string that sits between two longs in the argument
			// order.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				// The slots follow "(JLjava/lang/String;J)J": p0, then the string reference, then
				// p2.
				var __rm = _members.StaticMethods.InvokeInt64Method ("sp_transformation_from_json.(JLjava/lang/String;J)J", __args);
				return __rm;
			} finally {
				// Deleting the string in finally frees it on both the return and the exception
				// paths.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_new' and count(parameter)=0]"
		[global::Android.Runtime.Register ("sp_transformation_new", "()J", "")]
		public unsafe static long Sp_transformation_new ()
		{
			const string __id = "sp_transformation_new.()J";
			// Passing null for the arguments matches the "()J" descriptor, which takes no
			// parameters.
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_new_with_context' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long[]']]"
		[global::Android.Runtime.Register ("sp_transformation_new_with_context", "(J[J)J", "")]
		public unsafe static long Sp_transformation_new_with_context (long p0, long[] p1)
		{
			// The same array handling as Sp_parser_new_with_context, with the array as the second
			// argument.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
			long __rm;
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// __rm is set inside the try so the return can wait until the copy-back in finally
				// is done.
				__rm = _members.StaticMethods.InvokeInt64Method ("sp_transformation_new_with_context.(J[J)J", __args);
			} finally {
				if (p1 != null) {
					// Copies any values Java wrote into p1 back to the caller before the Java
					// array is deleted.
					global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				}
			}
			// Keeps p1 reachable until the copy-back has finished.
			GC.KeepAlive (p1);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='sp_transformation_transform_data' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='long']]"
		[global::Android.Runtime.Register ("sp_transformation_transform_data", "(JJJJ)I", "")]
		public unsafe static int Sp_transformation_transform_data (long p0, long p1, long p2, long p3)
		{
			// Four longs go in and an int comes back. All four arguments share one type, so only
			// their order in __args tells them apart.
			const string __id = "sp_transformation_transform_data.(JJJJ)I";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			__args [2] = new global::Java.Interop.JniArgumentValue (p2);
			__args [3] = new global::Java.Interop.JniArgumentValue (p3);
			// The int is returned unchanged; any meaning of its value is left to the caller.
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}

	}
}
