/*
 * Exposes integer codes held on the Java side as static C# methods, so managed code can read image
 * formats, pixel layouts, plane channels, presets, reader families, context status codes,
 * resolution codes and feature codes. Each getter makes one static JNI call through the shared
 * _members accessor and returns the int the Java method produces, with no caching, so every read
 * crosses into Java again. A single setter writes one value back the same way. No state is kept
 * here; the class is partial, and the JNI plumbing it calls is declared outside this file.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition
{
    public partial class Native : global::Java.Lang.Object
    {
        /// <summary>
        /// The Register attribute gives the Java method name, its JNI signature "()I" (no
        /// arguments, returns int) and an empty connector, since a static member has no managed
        /// override to hook. The name and signature must match both the Java method and the encoded
        /// string passed below, because the call is looked up by that text at run time and a
        /// mismatch fails only when the method is first called.
        /// </summary>
        [global::Android.Runtime.Register ("SC_HIDDEN_PRESET_ENABLE_PRE4_6_SETTINGS_get", "()I", "")]
        public unsafe static int SC_HIDDEN_PRESET_ENABLE_PRE4_6_SETTINGS_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_HIDDEN_PRESET_ENABLE_PRE4_6_SETTINGS_get.()I", null);
        /// <summary>
        /// This is the only setter in the class, with signature "(I)V": it takes one Java int and
        /// returns nothing. It pairs with the getter above, so a value written here is what that
        /// getter reads back, as long as the Java side stores it unchanged. No range check is made
        /// on p0; any int is passed through as it is.
        /// </summary>
        [global::Android.Runtime.Register ("SC_HIDDEN_PRESET_ENABLE_PRE4_6_SETTINGS_set", "(I)V", "")]
        public unsafe static void SC_HIDDEN_PRESET_ENABLE_PRE4_6_SETTINGS_set (int p0) {
        	 // The argument array is allocated on the stack with room for exactly one JNI value,
        	 // matching the single int in "(I)V". It lives only for the length of this call, which
        	 // is why the method is unsafe and why the pointer must not be stored or used after
        	 // the method returns.
        	 JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        	 // The managed int is wrapped as a JNI argument value in slot zero, the position of
        	 // the only parameter in the signature. For example, calling with p0 = 1 puts the int
        	 // 1 in __args[0], and the Java method receives 1 as its first argument.
        	 __args [0] = new JniArgumentValue (p0);
        	 // InvokeVoidMethod is used because the signature ends in V, so there is no result to
        	 // unwrap. The encoded member string joins the Java name and signature with a dot. It
        	 // must stay identical to the Register values above, or the JNI lookup will not find
        	 // the method.
        	 _members.StaticMethods.InvokeVoidMethod ("SC_HIDDEN_PRESET_ENABLE_PRE4_6_SETTINGS_set.(I)V", __args); 
        }
        
        /// <summary>
        /// The image format getters start here. Each passes null as the argument pointer, which
        /// fits a "()I" signature with no parameters. The returned int is whatever the Java method
        /// gives at call time; this class defines no constant for it, so code comparing formats has
        /// to call the getter and not hard-code a number.
        /// </summary>
        [global::Android.Runtime.Register ("SC_IMAGE_FORMAT_GRAY_get", "()I", "")]
        public unsafe static int SC_IMAGE_FORMAT_GRAY_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_FORMAT_GRAY_get.()I", null);
        [global::Android.Runtime.Register ("SC_IMAGE_FORMAT_RGBA_get", "()I", "")]
        public unsafe static int SC_IMAGE_FORMAT_RGBA_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_FORMAT_RGBA_get.()I", null);
        [global::Android.Runtime.Register ("SC_IMAGE_FORMAT_RGB_get", "()I", "")]
        public unsafe static int SC_IMAGE_FORMAT_RGB_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_FORMAT_RGB_get.()I", null);
        [global::Android.Runtime.Register ("SC_IMAGE_FORMAT_YUV_get", "()I", "")]
        public unsafe static int SC_IMAGE_FORMAT_YUV_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_FORMAT_YUV_get.()I", null);
        /// <summary>
        /// The image layout getters follow. Each has the same shape as the format getters: a
        /// no-argument static Java call that returns int. They are kept apart from the format codes
        /// above only by name, and nothing here converts between a format and a layout.
        /// </summary>
        [global::Android.Runtime.Register ("SC_IMAGE_LAYOUT_ARGB_8U_get", "()I", "")]
        public unsafe static int SC_IMAGE_LAYOUT_ARGB_8U_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_LAYOUT_ARGB_8U_get.()I", null);
        [global::Android.Runtime.Register ("SC_IMAGE_LAYOUT_GRAY_8U_get", "()I", "")]
        public unsafe static int SC_IMAGE_LAYOUT_GRAY_8U_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_LAYOUT_GRAY_8U_get.()I", null);
        [global::Android.Runtime.Register ("SC_IMAGE_LAYOUT_I420_8U_get", "()I", "")]
        public unsafe static int SC_IMAGE_LAYOUT_I420_8U_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_LAYOUT_I420_8U_get.()I", null);
        [global::Android.Runtime.Register ("SC_IMAGE_LAYOUT_RGBA_8U_get", "()I", "")]
        public unsafe static int SC_IMAGE_LAYOUT_RGBA_8U_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_LAYOUT_RGBA_8U_get.()I", null);
        [global::Android.Runtime.Register ("SC_IMAGE_LAYOUT_RGB_8U_get", "()I", "")]
        public unsafe static int SC_IMAGE_LAYOUT_RGB_8U_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_LAYOUT_RGB_8U_get.()I", null);
        /// <summary>
        /// The unknown layout code is read from Java like every other code, so its value is not
        /// assumed to be zero or negative here. Any test for it must compare against this getter's
        /// result.
        /// </summary>
        [global::Android.Runtime.Register ("SC_IMAGE_LAYOUT_UNKNOWN_get", "()I", "")]
        public unsafe static int SC_IMAGE_LAYOUT_UNKNOWN_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_LAYOUT_UNKNOWN_get.()I", null);
        [global::Android.Runtime.Register ("SC_IMAGE_LAYOUT_UYVY_8U_get", "()I", "")]
        public unsafe static int SC_IMAGE_LAYOUT_UYVY_8U_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_LAYOUT_UYVY_8U_get.()I", null);
        [global::Android.Runtime.Register ("SC_IMAGE_LAYOUT_YPCBCR_8U_get", "()I", "")]
        public unsafe static int SC_IMAGE_LAYOUT_YPCBCR_8U_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_LAYOUT_YPCBCR_8U_get.()I", null);
        [global::Android.Runtime.Register ("SC_IMAGE_LAYOUT_YPCRCB_8U_get", "()I", "")]
        public unsafe static int SC_IMAGE_LAYOUT_YPCRCB_8U_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_LAYOUT_YPCRCB_8U_get.()I", null);
        [global::Android.Runtime.Register ("SC_IMAGE_LAYOUT_YUYV_8U_get", "()I", "")]
        public unsafe static int SC_IMAGE_LAYOUT_YUYV_8U_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_IMAGE_LAYOUT_YUYV_8U_get.()I", null);
        /// <summary>
        /// The information key getters return ints used as keys, not as values. This class only
        /// reads the key numbers; it does not fetch the information those keys would select.
        /// </summary>
        [global::Android.Runtime.Register ("SC_INFORMATION_KEY_SDK_BUILD_get", "()I", "")]
        public unsafe static int SC_INFORMATION_KEY_SDK_BUILD_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_INFORMATION_KEY_SDK_BUILD_get.()I", null);
        [global::Android.Runtime.Register ("SC_INFORMATION_KEY_SDK_VERSION_get", "()I", "")]
        public unsafe static int SC_INFORMATION_KEY_SDK_VERSION_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_INFORMATION_KEY_SDK_VERSION_get.()I", null);
        [global::Android.Runtime.Register ("SC_INFORMATION_KEY_SOFTWARE_LICENSES_get", "()I", "")]
        public unsafe static int SC_INFORMATION_KEY_SOFTWARE_LICENSES_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_INFORMATION_KEY_SOFTWARE_LICENSES_get.()I", null);
        /// <summary>
        /// The no-error code comes from Java like the rest. Callers checking a result for success
        /// should compare with this value and not assume a particular number.
        /// </summary>
        [global::Android.Runtime.Register ("SC_NO_ERROR_get", "()I", "")]
        public unsafe static int SC_NO_ERROR_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_NO_ERROR_get.()I", null);
        /// <summary>
        /// The plane channel getters cover the A, B, G, R, U, V and Y names in alphabetical order,
        /// not in any pixel order. Each one is a separate JNI call, so code that reads several
        /// channels in a loop makes one Java call per channel per read.
        /// </summary>
        [global::Android.Runtime.Register ("SC_PLANE_CHANNEL_A_get", "()I", "")]
        public unsafe static int SC_PLANE_CHANNEL_A_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PLANE_CHANNEL_A_get.()I", null);
        [global::Android.Runtime.Register ("SC_PLANE_CHANNEL_B_get", "()I", "")]
        public unsafe static int SC_PLANE_CHANNEL_B_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PLANE_CHANNEL_B_get.()I", null);
        [global::Android.Runtime.Register ("SC_PLANE_CHANNEL_G_get", "()I", "")]
        public unsafe static int SC_PLANE_CHANNEL_G_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PLANE_CHANNEL_G_get.()I", null);
        [global::Android.Runtime.Register ("SC_PLANE_CHANNEL_R_get", "()I", "")]
        public unsafe static int SC_PLANE_CHANNEL_R_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PLANE_CHANNEL_R_get.()I", null);
        [global::Android.Runtime.Register ("SC_PLANE_CHANNEL_U_get", "()I", "")]
        public unsafe static int SC_PLANE_CHANNEL_U_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PLANE_CHANNEL_U_get.()I", null);
        [global::Android.Runtime.Register ("SC_PLANE_CHANNEL_V_get", "()I", "")]
        public unsafe static int SC_PLANE_CHANNEL_V_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PLANE_CHANNEL_V_get.()I", null);
        [global::Android.Runtime.Register ("SC_PLANE_CHANNEL_Y_get", "()I", "")]
        public unsafe static int SC_PLANE_CHANNEL_Y_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PLANE_CHANNEL_Y_get.()I", null);
        /// <summary>
        /// The preset getters start here. Nothing in this class shows whether presets combine as
        /// bit flags or are chosen one at a time; the getters only return each int from Java.
        /// </summary>
        [global::Android.Runtime.Register ("SC_PRESET_6_0_DEFAULT_SETTINGS_get", "()I", "")]
        public unsafe static int SC_PRESET_6_0_DEFAULT_SETTINGS_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PRESET_6_0_DEFAULT_SETTINGS_get.()I", null);
        /// <summary>
        /// This preset has a getter only, unlike the hidden variant at the top of the class, which
        /// also has a setter. Writing this code from C# is therefore not possible through this
        /// class.
        /// </summary>
        [global::Android.Runtime.Register ("SC_PRESET_ENABLE_PRE4_6_SETTINGS_get", "()I", "")]
        public unsafe static int SC_PRESET_ENABLE_PRE4_6_SETTINGS_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PRESET_ENABLE_PRE4_6_SETTINGS_get.()I", null);
        [global::Android.Runtime.Register ("SC_PRESET_ENABLE_RETAIL_SYMBOLOGIES_get", "()I", "")]
        public unsafe static int SC_PRESET_ENABLE_RETAIL_SYMBOLOGIES_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PRESET_ENABLE_RETAIL_SYMBOLOGIES_get.()I", null);
        [global::Android.Runtime.Register ("SC_PRESET_ENABLE_SINGLE_FRAME_MODE_get", "()I", "")]
        public unsafe static int SC_PRESET_ENABLE_SINGLE_FRAME_MODE_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PRESET_ENABLE_SINGLE_FRAME_MODE_get.()I", null);
        [global::Android.Runtime.Register ("SC_PRESET_ENABLE_SSCC_DECODING_get", "()I", "")]
        public unsafe static int SC_PRESET_ENABLE_SSCC_DECODING_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PRESET_ENABLE_SSCC_DECODING_get.()I", null);
        [global::Android.Runtime.Register ("SC_PRESET_ENABLE_VIN_DECODING_get", "()I", "")]
        public unsafe static int SC_PRESET_ENABLE_VIN_DECODING_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PRESET_ENABLE_VIN_DECODING_get.()I", null);
        /// <summary>
        /// The "none" preset is read from Java like every other preset code, so its numeric value
        /// is not fixed here.
        /// </summary>
        [global::Android.Runtime.Register ("SC_PRESET_NONE_get", "()I", "")]
        public unsafe static int SC_PRESET_NONE_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_PRESET_NONE_get.()I", null);
        /// <summary>
        /// The reader family getters return one int per family name. Like the other getters in this
        /// class, they take no arguments and keep no local copy.
        /// </summary>
        [global::Android.Runtime.Register ("SC_READER_FAMILY_BLURRY_1D_get", "()I", "")]
        public unsafe static int SC_READER_FAMILY_BLURRY_1D_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_READER_FAMILY_BLURRY_1D_get.()I", null);
        [global::Android.Runtime.Register ("SC_READER_FAMILY_NONE_get", "()I", "")]
        public unsafe static int SC_READER_FAMILY_NONE_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_READER_FAMILY_NONE_get.()I", null);
        [global::Android.Runtime.Register ("SC_READER_FAMILY_SHARP_1D_get", "()I", "")]
        public unsafe static int SC_READER_FAMILY_SHARP_1D_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_READER_FAMILY_SHARP_1D_get.()I", null);
        [global::Android.Runtime.Register ("SC_READER_FAMILY_SHARP_2D_get", "()I", "")]
        public unsafe static int SC_READER_FAMILY_SHARP_2D_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_READER_FAMILY_SHARP_2D_get.()I", null);
        /// <summary>
        /// The recognition context status getters begin here and run through the unsupported image
        /// data entry. Each returns the Java-side int for one status name. Code that maps a status
        /// number back to a name has to gather these values at run time, because no table is built
        /// in this class.
        /// </summary>
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_DEVICE_ACTIVATION_FAILED_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_DEVICE_ACTIVATION_FAILED_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_DEVICE_ACTIVATION_FAILED_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_FRAME_SEQUENCE_NOT_STARTED_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_FRAME_SEQUENCE_NOT_STARTED_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_FRAME_SEQUENCE_NOT_STARTED_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_INCONSISTENT_IMAGE_DATA_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_INCONSISTENT_IMAGE_DATA_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_INCONSISTENT_IMAGE_DATA_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_INTERNAL_ERROR_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_INTERNAL_ERROR_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_INTERNAL_ERROR_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_INVALID_APP_ID_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_INVALID_APP_ID_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_INVALID_APP_ID_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_INVALID_DEVICE_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_INVALID_DEVICE_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_INVALID_DEVICE_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_INVALID_EXTERNAL_ID_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_INVALID_EXTERNAL_ID_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_INVALID_EXTERNAL_ID_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_INVALID_LICENSE_KEY_VERSION_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_INVALID_LICENSE_KEY_VERSION_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_INVALID_LICENSE_KEY_VERSION_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_INVALID_PLATFORM_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_INVALID_PLATFORM_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_INVALID_PLATFORM_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_INVALID_SDK_VERSION_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_INVALID_SDK_VERSION_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_INVALID_SDK_VERSION_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_FILE_EXPIRED_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_LICENSE_FILE_EXPIRED_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_FILE_EXPIRED_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_FILE_IO_ERROR_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_LICENSE_FILE_IO_ERROR_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_FILE_IO_ERROR_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_KEY_EXPIRED_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_LICENSE_KEY_EXPIRED_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_KEY_EXPIRED_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_KEY_INVALID_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_LICENSE_KEY_INVALID_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_KEY_INVALID_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_KEY_MISSING_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_LICENSE_KEY_MISSING_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_KEY_MISSING_get.()I", null);
        /// <summary>
        /// Two validation failure codes carry the suffixes 400 and 403 alongside a plain validation
        /// failure code. They are three separate getters with three separate Java methods, so each
        /// must be compared on its own.
        /// </summary>
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_VALIDATION_FAILED_400_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_LICENSE_VALIDATION_FAILED_400_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_VALIDATION_FAILED_400_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_VALIDATION_FAILED_403_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_LICENSE_VALIDATION_FAILED_403_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_VALIDATION_FAILED_403_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_VALIDATION_FAILED_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_LICENSE_VALIDATION_FAILED_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_LICENSE_VALIDATION_FAILED_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_NO_NETWORK_CONNECTION_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_NO_NETWORK_CONNECTION_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_NO_NETWORK_CONNECTION_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_REGISTRATION_MANDATORY_BUT_NOT_REGISTERED_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_REGISTRATION_MANDATORY_BUT_NOT_REGISTERED_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_REGISTRATION_MANDATORY_BUT_NOT_REGISTERED_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_SCANS_EXCEEDED_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_SCANS_EXCEEDED_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_SCANS_EXCEEDED_get.()I", null);
        /// <summary>
        /// The success status is one more Java-provided int, with no guaranteed relation to the
        /// no-error code above. Each must be read from its own getter.
        /// </summary>
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_SUCCESS_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_SUCCESS_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_SUCCESS_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_TIME_EXCEEDED_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_TIME_EXCEEDED_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_TIME_EXCEEDED_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_UNKNOWN_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_UNKNOWN_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_UNKNOWN_get.()I", null);
        /// <summary>
        /// The feature begin and end status getters are a named pair. The class returns both ints
        /// but does no range checking between them, so any use of them as bounds happens in the
        /// calling code.
        /// </summary>
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_UNLICENSED_FEATURE_BEGIN_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_UNLICENSED_FEATURE_BEGIN_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_UNLICENSED_FEATURE_BEGIN_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_UNLICENSED_FEATURE_END_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_UNLICENSED_FEATURE_END_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_UNLICENSED_FEATURE_END_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_UNLICENSED_RESOLUTION_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_UNLICENSED_RESOLUTION_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_UNLICENSED_RESOLUTION_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_UNLICENSED_SYMBOLOGY_ENABLED_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_UNLICENSED_SYMBOLOGY_ENABLED_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_UNLICENSED_SYMBOLOGY_ENABLED_get.()I", null);
        [global::Android.Runtime.Register ("SC_RECOGNITION_CONTEXT_STATUS_UNSUPPORTED_IMAGE_DATA_get", "()I", "")]
        public unsafe static int SC_RECOGNITION_CONTEXT_STATUS_UNSUPPORTED_IMAGE_DATA_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RECOGNITION_CONTEXT_STATUS_UNSUPPORTED_IMAGE_DATA_get.()I", null);
        /// <summary>
        /// The resolution code getters return one int per named resolution tier, including an
        /// unrestricted tier. As with the other groups, the order of the methods here says nothing
        /// about the order of their values.
        /// </summary>
        [global::Android.Runtime.Register ("SC_RESOLUTION_CODE_4K_get", "()I", "")]
        public unsafe static int SC_RESOLUTION_CODE_4K_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RESOLUTION_CODE_4K_get.()I", null);
        [global::Android.Runtime.Register ("SC_RESOLUTION_CODE_FULL_HD_get", "()I", "")]
        public unsafe static int SC_RESOLUTION_CODE_FULL_HD_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RESOLUTION_CODE_FULL_HD_get.()I", null);
        [global::Android.Runtime.Register ("SC_RESOLUTION_CODE_HD_get", "()I", "")]
        public unsafe static int SC_RESOLUTION_CODE_HD_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RESOLUTION_CODE_HD_get.()I", null);
        [global::Android.Runtime.Register ("SC_RESOLUTION_CODE_UNRESTRICTED_get", "()I", "")]
        public unsafe static int SC_RESOLUTION_CODE_UNRESTRICTED_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_RESOLUTION_CODE_UNRESTRICTED_get.()I", null);
        /// <summary>
        /// The SDK feature getters start here and run to the end of the class. Each returns the
        /// Java int for one feature name, and each uses the same "()I" signature and null argument
        /// pointer as every other getter here.
        /// </summary>
        [global::Android.Runtime.Register ("SC_SDK_FEATURE_ACTIVITY_PING_STATS_ADDON_get", "()I", "")]
        public unsafe static int SC_SDK_FEATURE_ACTIVITY_PING_STATS_ADDON_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_SDK_FEATURE_ACTIVITY_PING_STATS_ADDON_get.()I", null);
        [global::Android.Runtime.Register ("SC_SDK_FEATURE_ACTIVITY_PING_get", "()I", "")]
        public unsafe static int SC_SDK_FEATURE_ACTIVITY_PING_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_SDK_FEATURE_ACTIVITY_PING_get.()I", null);
        [global::Android.Runtime.Register ("SC_SDK_FEATURE_ANALYTICS_NO_SCAN_CONTENT_get", "()I", "")]
        public unsafe static int SC_SDK_FEATURE_ANALYTICS_NO_SCAN_CONTENT_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_SDK_FEATURE_ANALYTICS_NO_SCAN_CONTENT_get.()I", null);
        [global::Android.Runtime.Register ("SC_SDK_FEATURE_ANALYTICS_REAL_TIME_SCAN_EVENTS_get", "()I", "")]
        public unsafe static int SC_SDK_FEATURE_ANALYTICS_REAL_TIME_SCAN_EVENTS_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_SDK_FEATURE_ANALYTICS_REAL_TIME_SCAN_EVENTS_get.()I", null);
        [global::Android.Runtime.Register ("SC_SDK_FEATURE_ANALYTICS_get", "()I", "")]
        public unsafe static int SC_SDK_FEATURE_ANALYTICS_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_SDK_FEATURE_ANALYTICS_get.()I", null);
        [global::Android.Runtime.Register ("SC_SDK_FEATURE_AUGMENTED_REALITY_get", "()I", "")]
        public unsafe static int SC_SDK_FEATURE_AUGMENTED_REALITY_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_SDK_FEATURE_AUGMENTED_REALITY_get.()I", null);
        [global::Android.Runtime.Register ("SC_SDK_FEATURE_BARCODE_SCANNER_FOR_ID_CAPTURE_get", "()I", "")]
        public unsafe static int SC_SDK_FEATURE_BARCODE_SCANNER_FOR_ID_CAPTURE_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_SDK_FEATURE_BARCODE_SCANNER_FOR_ID_CAPTURE_get.()I", null);
        [global::Android.Runtime.Register ("SC_SDK_FEATURE_BARCODE_SCANNER_get", "()I", "")]
        public unsafe static int SC_SDK_FEATURE_BARCODE_SCANNER_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_SDK_FEATURE_BARCODE_SCANNER_get.()I", null);
        /// <summary>
        /// This is the last getter in the class. Adding another code means adding a matching
        /// Register attribute and encoded member string with the same name and signature, and a
        /// Java static method by that name must exist, or the call fails when it is made.
        /// </summary>
        [global::Android.Runtime.Register ("SC_SDK_FEATURE_CASE_get", "()I", "")]
        public unsafe static int SC_SDK_FEATURE_CASE_get () =>
        	 _members.StaticMethods.InvokeInt32Method ("SC_SDK_FEATURE_CASE_get.()I", null);
    }
}
