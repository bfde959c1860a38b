/*
 * Exposes the Java class com.evsanix.recognition.Native to .NET. Each static getter calls one
 * parameterless Java static method through JNI and returns its int, long or string result
 * unchanged. All calls go through the shared _members table, which also supplies the class handle
 * and managed type that the Java.Lang.Object base reads through the overridden properties. No
 * result is stored here, so each getter crosses into Java on every call and returns whatever the
 * Java method gives at that moment. The constructors only bind or create the Java peer and play no
 * part in the static reads.
 */
using System;
using Android.Runtime;
using Android.Util;
using Android.Graphics;
using Android.Content;
using Android.Views; 
using Android.Widget;
using Java.Interop;
using Java.IO;

namespace DraveLix.Android.Recognition
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']"
	[global::Android.Runtime.RegisterAttribute("com/evsanix/recognition/Native", DoNotGenerateAcw=true)]
	public partial class Native : global::Java.Lang.Object {


		/// <summary>
		/// Raw JNI handle of the Java class, read through the member table on each access rather
		/// than kept in a field of this class. The reference belongs to the member table's peer
		/// type, so code that uses this handle should only borrow it and never delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The handle is the same one the static getters below target, because they go
				// through the same _members table.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns one shared table for every instance. Instance calls and static calls therefore
		/// resolve members against the same Java class, and overriding this property would change
		/// how the base class finds members for this peer.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this binding stands for. It comes from
		/// the same _members table as every call below, so the class used for dispatch and the
		/// class used for the getters are the same.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reads the managed type from the member table rather than calling GetType(). The value
		/// therefore stays the same whatever the runtime type of the instance is.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. The transfer argument says whether the base
		/// takes over the reference (for example TransferLocalRef) or leaves it with the caller
		/// (DoNotTransfer). The body is empty because the base constructor does all the handle
		/// bookkeeping.
		/// </summary>
		protected Native (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/constructor[@name='Native' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe Native () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base was given IntPtr.Zero, so a non-zero handle here means the object was
			// already bound to a Java instance before this body ran, as when the Java side created
			// the object first. Creating a second Java object would replace that binding, so the
			// constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Starts creating the Java object with the "()V" signature, which selects the Java
			// no-argument constructor; null means no arguments. Passing GetType() rather than a
			// fixed type lets a managed subclass be created through its own registered Java type.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle has to be set before FinishCreateInstance, which runs the Java
			// constructor against this peer. TransferLocalRef hands the local reference to the
			// base, which keeps its own reference and releases the local one, so nothing is left
			// for this constructor to free.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction by running the "()V" constructor on the object that is now
			// allocated and bound. If this call throws, the peer already holds a valid handle from
			// the previous step.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='IS_DEVELOPER_BUILD_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("IS_DEVELOPER_BUILD_get", "()I", "")]
		public static unsafe int IS_DEVELOPER_BUILD_get ()
		{
			// The string is the encoded member "name.signature". The part before the dot must
			// match the Java method name and the part after it must match its JNI signature
			// exactly. "()I" means no parameters and an int result, and null matches because no
			// arguments are passed.
			return _members.StaticMethods.InvokeInt32Method ("IS_DEVELOPER_BUILD_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='KEY_DIGIT_1_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("KEY_DIGIT_1_get", "()I", "")]
		public static unsafe int KEY_DIGIT_1_get ()
		{
			// The four KEY_DIGIT getters are independent calls that each read the Java value
			// again. This class does not combine, order or validate them, so any use of them
			// together is up to the caller.
			return _members.StaticMethods.InvokeInt32Method ("KEY_DIGIT_1_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='KEY_DIGIT_2_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("KEY_DIGIT_2_get", "()I", "")]
		public static unsafe int KEY_DIGIT_2_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("KEY_DIGIT_2_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='KEY_DIGIT_3_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("KEY_DIGIT_3_get", "()I", "")]
		public static unsafe int KEY_DIGIT_3_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("KEY_DIGIT_3_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='KEY_DIGIT_4_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("KEY_DIGIT_4_get", "()I", "")]
		public static unsafe int KEY_DIGIT_4_get ()
		{
			// A caller that needs all four KEY_DIGIT values makes four separate JNI transitions,
			// in whatever order it calls them.
			return _members.StaticMethods.InvokeInt32Method ("KEY_DIGIT_4_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='LICENSE_STRING_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("LICENSE_STRING_get", "()Ljava/lang/String;", "")]
		public static unsafe string LICENSE_STRING_get ()
		{
			// Takes two steps. InvokeObjectMethod returns a local reference to the Java String,
			// then JNIEnv.GetString copies its characters into a .NET string and, because of
			// TransferLocalRef, releases that local reference. A null Java result comes back as
			// null, so callers must handle null.
			return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("LICENSE_STRING_get.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_BARCODE_GENERATOR_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_BARCODE_GENERATOR_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_BARCODE_GENERATOR_get ()
		{
			// The EVSANIX_BUILD_* getters each return one int straight from Java. This class gives
			// no meaning to zero or non-zero, so any flag test or comparison is done by the caller
			// on the raw value.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_BARCODE_GENERATOR_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_BLURRY_READER_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_BLURRY_READER_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_BLURRY_READER_get ()
		{
			// The methods are unsafe because the argument list is passed as a pointer to JNI
			// argument values. Passing null is valid only because the signature takes no
			// parameters; adding one would need a real argument buffer.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_BLURRY_READER_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_CAFFE2_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_CAFFE2_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_CAFFE2_get ()
		{
			// If the Java method throws, the Java exception is raised in .NET as a managed
			// exception from this call, so callers see it like any other thrown exception rather
			// than as a special return value.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_CAFFE2_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_CORE_ML_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_CORE_ML_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_CORE_ML_get ()
		{
			// Renaming the C# method changes nothing in Java. Changing the quoted string changes
			// which Java method is called, and the Register attribute above has to keep the same
			// name and signature so the two stay in step.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_CORE_ML_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_FOR_WINDOWS_DESKTOP_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_FOR_WINDOWS_DESKTOP_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_FOR_WINDOWS_DESKTOP_get ()
		{
			// The value is read at call time from the Java class loaded in the process, not fixed
			// when this assembly is built. It therefore reflects the Java library actually present
			// on the device.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_FOR_WINDOWS_DESKTOP_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_LABEL_CAPTURE_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_LABEL_CAPTURE_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_LABEL_CAPTURE_get ()
		{
			// Every call is a JNI transition. Code that reads these values many times, for example
			// in a per-frame loop, pays that cost each time because nothing is stored here.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_LABEL_CAPTURE_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_LOCALIZATION_MODULE_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_LOCALIZATION_MODULE_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_LOCALIZATION_MODULE_get ()
		{
			// The static getters need no Native instance. They go through _members.StaticMethods,
			// which targets the Java class itself, so they work without calling either
			// constructor.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_LOCALIZATION_MODULE_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_MACHINE_LEARNING_MODULE_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_MACHINE_LEARNING_MODULE_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_MACHINE_LEARNING_MODULE_get ()
		{
			// The Java method is found by name and signature at run time. A Java library that
			// lacks this method therefore fails when this getter is called, not when the Native
			// type is first used.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_MACHINE_LEARNING_MODULE_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_OBJECT_RECOGNITION_MODULE_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_OBJECT_RECOGNITION_MODULE_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_OBJECT_RECOGNITION_MODULE_get ()
		{
			// Returns the int as is. Two getters whose names differ only in wording can still
			// return equal values, and this class does not check for that.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_OBJECT_RECOGNITION_MODULE_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_PARSING_LIBRARY_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_PARSING_LIBRARY_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_PARSING_LIBRARY_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_PARSING_LIBRARY_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_STACKED_SYMBOLOGIES_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_STACKED_SYMBOLOGIES_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_STACKED_SYMBOLOGIES_get ()
		{
			// Like the other build getters, this makes one parameterless call with an int result
			// and applies no further logic.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_STACKED_SYMBOLOGIES_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_TEST_ENGINE_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_TEST_ENGINE_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_TEST_ENGINE_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_TEST_ENGINE_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_TOOLS_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_TOOLS_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_TOOLS_get ()
		{
			// Same pattern as the getters around it. Editing it means keeping the attribute, the
			// encoded string and the Invoke method's return width in agreement.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_TOOLS_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_TWOD_AND_POSTAL_SYMBOLOGIES_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_TWOD_AND_POSTAL_SYMBOLOGIES_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_TWOD_AND_POSTAL_SYMBOLOGIES_get ()
		{
			// The int is returned to the caller without range checks or conversion, so any value
			// the Java side yields, including negative ones, passes through.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_TWOD_AND_POSTAL_SYMBOLOGIES_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_TYPE_DEFAULT_CAFFE2_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_TYPE_DEFAULT_CAFFE2_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_TYPE_DEFAULT_CAFFE2_get ()
		{
			// Nothing here checks that the EVSANIX_BUILD_TYPE_* getters return distinct values. A
			// caller matching a build type against them should not assume they differ.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_TYPE_DEFAULT_CAFFE2_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_TYPE_DEFAULT_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_TYPE_DEFAULT_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_TYPE_DEFAULT_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_TYPE_DEFAULT_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_TYPE_DEVELOPER_CAFFE2_ALL_MODELS_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_TYPE_DEVELOPER_CAFFE2_ALL_MODELS_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_TYPE_DEVELOPER_CAFFE2_ALL_MODELS_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_TYPE_DEVELOPER_CAFFE2_ALL_MODELS_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_TYPE_DEVELOPER_CAFFE2_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_TYPE_DEVELOPER_CAFFE2_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_TYPE_DEVELOPER_CAFFE2_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_TYPE_DEVELOPER_CAFFE2_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_TYPE_DEVELOPER_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_TYPE_DEVELOPER_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_TYPE_DEVELOPER_get ()
		{
			// Another EVSANIX_BUILD_TYPE_* read with no caching. Two calls made at different times
			// go to Java separately.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_TYPE_DEVELOPER_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_TYPE_NO_ANALYTICS_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_TYPE_NO_ANALYTICS_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_TYPE_NO_ANALYTICS_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_TYPE_NO_ANALYTICS_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_UNITTESTS_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_UNITTESTS_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_UNITTESTS_get ()
		{
			// Returns the raw Java int. The name alone does not decide anything in this class;
			// only the caller gives the value a use.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_UNITTESTS_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_BUILD_WITH_TESSERACT_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_BUILD_WITH_TESSERACT_get", "()I", "")]
		public static unsafe int EVSANIX_BUILD_WITH_TESSERACT_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_BUILD_WITH_TESSERACT_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_EMBED_ML_MODELS_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_EMBED_ML_MODELS_get", "()I", "")]
		public static unsafe int EVSANIX_EMBED_ML_MODELS_get ()
		{
			// One JNI call with no arguments and an int result, following the same encoded-name
			// rule as the other getters.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_EMBED_ML_MODELS_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_ENABLE_ANALYTICS_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_ENABLE_ANALYTICS_get", "()I", "")]
		public static unsafe int EVSANIX_ENABLE_ANALYTICS_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_ENABLE_ANALYTICS_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_ENABLE_V4L2_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_ENABLE_V4L2_get", "()I", "")]
		public static unsafe int EVSANIX_ENABLE_V4L2_get ()
		{
			// Independent of every other getter, so reading it has no effect on the values the
			// others return.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_ENABLE_V4L2_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_ENGINE_ROOT_DIR_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_ENGINE_ROOT_DIR_get", "()Ljava/lang/String;", "")]
		public static unsafe string EVSANIX_ENGINE_ROOT_DIR_get ()
		{
			// Follows the same string path as LICENSE_STRING_get. The returned text is passed on
			// as is, with no check that it names an existing directory and no path normalization,
			// and a null Java string gives null.
			return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("EVSANIX_ENGINE_ROOT_DIR_get.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_FORCE_SIMD_SIMULATION_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_FORCE_SIMD_SIMULATION_get", "()I", "")]
		public static unsafe int EVSANIX_FORCE_SIMD_SIMULATION_get ()
		{
			// The int comes straight from Java; this class does not turn it into a bool, so
			// callers decide how to read it.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_FORCE_SIMD_SIMULATION_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_IS_DEVELOPER_BUILD_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_IS_DEVELOPER_BUILD_get", "()I", "")]
		public static unsafe int EVSANIX_IS_DEVELOPER_BUILD_get ()
		{
			// Distinct from IS_DEVELOPER_BUILD_get. The encoded names differ, so these are two
			// Java calls whose results are not tied together and may differ.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_IS_DEVELOPER_BUILD_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_OBJ_REC_INCLUDE_DEFAULT_MODELS_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_OBJ_REC_INCLUDE_DEFAULT_MODELS_get", "()I", "")]
		public static unsafe int EVSANIX_OBJ_REC_INCLUDE_DEFAULT_MODELS_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_OBJ_REC_INCLUDE_DEFAULT_MODELS_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_SELECTED_BUILD_TYPE_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_SELECTED_BUILD_TYPE_get", "()I", "")]
		public static unsafe int EVSANIX_SELECTED_BUILD_TYPE_get ()
		{
			// This value is read on its own, separately from the EVSANIX_BUILD_TYPE_*_get getters.
			// This class never compares it against them; any such comparison is a plain int
			// comparison done by the caller.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_SELECTED_BUILD_TYPE_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_USE_DLIB_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_USE_DLIB_get", "()I", "")]
		public static unsafe int EVSANIX_USE_DLIB_get ()
		{
			// Like the neighbouring EVSANIX_USE_* getters, it returns one int per call with no
			// interpretation here.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_USE_DLIB_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_USE_OPENCV_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_USE_OPENCV_get", "()I", "")]
		public static unsafe int EVSANIX_USE_OPENCV_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_USE_OPENCV_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='EVSANIX_USE_VALIJSON_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("EVSANIX_USE_VALIJSON_get", "()I", "")]
		public static unsafe int EVSANIX_USE_VALIJSON_get ()
		{
			// Last of the EVSANIX_* reads. The SC_* getters that follow use the same mechanism
			// with a different name prefix.
			return _members.StaticMethods.InvokeInt32Method ("EVSANIX_USE_VALIJSON_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_ALL_SYMBOLOGIES_COUNT_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_ALL_SYMBOLOGIES_COUNT_get", "()I", "")]
		public static unsafe int SC_ALL_SYMBOLOGIES_COUNT_get ()
		{
			// Read as an int and separately from SC_ALL_SYMBOLOGIES_get, which returns a long.
			// Nothing here checks that the two results are consistent with each other.
			return _members.StaticMethods.InvokeInt32Method ("SC_ALL_SYMBOLOGIES_COUNT_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_ALL_SYMBOLOGIES_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_ALL_SYMBOLOGIES_get", "()J", "")]
		public static unsafe long SC_ALL_SYMBOLOGIES_get ()
		{
			// Uses "()J" and InvokeInt64Method because the Java method returns a 64-bit long, and
			// the signature and invoke width must match. Keep the result in a long: an unchecked
			// cast to int drops the high 32 bits, so 4294967296 becomes 0 and 2147483648 becomes
			// -2147483648.
			return _members.StaticMethods.InvokeInt64Method ("SC_ALL_SYMBOLOGIES_get.()J", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CAMERA_FACING_DIRECTION_BACK_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CAMERA_FACING_DIRECTION_BACK_get", "()I", "")]
		public static unsafe int SC_CAMERA_FACING_DIRECTION_BACK_get ()
		{
			// The SC_* getters come in groups that share a prefix. Within a group, each value is a
			// separate Java call, and this class does not check that the values are distinct or
			// contiguous.
			return _members.StaticMethods.InvokeInt32Method ("SC_CAMERA_FACING_DIRECTION_BACK_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CAMERA_FACING_DIRECTION_FRONT_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CAMERA_FACING_DIRECTION_FRONT_get", "()I", "")]
		public static unsafe int SC_CAMERA_FACING_DIRECTION_FRONT_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CAMERA_FACING_DIRECTION_FRONT_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CAMERA_FACING_DIRECTION_UNKNOWN_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CAMERA_FACING_DIRECTION_UNKNOWN_get", "()I", "")]
		public static unsafe int SC_CAMERA_FACING_DIRECTION_UNKNOWN_get ()
		{
			// The UNKNOWN value is just another int returned by Java. This class never uses it as
			// a fallback when a call fails; failures surface as exceptions instead.
			return _members.StaticMethods.InvokeInt32Method ("SC_CAMERA_FACING_DIRECTION_UNKNOWN_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CAMERA_FOCUS_MODE_AUTO_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CAMERA_FOCUS_MODE_AUTO_get", "()I", "")]
		public static unsafe int SC_CAMERA_FOCUS_MODE_AUTO_get ()
		{
			// The focus-mode getters start here. Each returns its own int, and choosing between
			// them is up to the caller.
			return _members.StaticMethods.InvokeInt32Method ("SC_CAMERA_FOCUS_MODE_AUTO_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CAMERA_FOCUS_MODE_FIXED_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CAMERA_FOCUS_MODE_FIXED_get", "()I", "")]
		public static unsafe int SC_CAMERA_FOCUS_MODE_FIXED_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CAMERA_FOCUS_MODE_FIXED_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CAMERA_FOCUS_MODE_MANUAL_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CAMERA_FOCUS_MODE_MANUAL_get", "()I", "")]
		public static unsafe int SC_CAMERA_FOCUS_MODE_MANUAL_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CAMERA_FOCUS_MODE_MANUAL_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CAMERA_FOCUS_MODE_UNKNOWN_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CAMERA_FOCUS_MODE_UNKNOWN_get", "()I", "")]
		public static unsafe int SC_CAMERA_FOCUS_MODE_UNKNOWN_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CAMERA_FOCUS_MODE_UNKNOWN_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CHECKSUM_MOD_1010_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CHECKSUM_MOD_1010_get", "()I", "")]
		public static unsafe int SC_CHECKSUM_MOD_1010_get ()
		{
			// The number in each SC_CHECKSUM name is only part of the Java method name. This class
			// does no checksum arithmetic and only returns the int the Java method gives.
			return _members.StaticMethods.InvokeInt32Method ("SC_CHECKSUM_MOD_1010_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CHECKSUM_MOD_103_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CHECKSUM_MOD_103_get", "()I", "")]
		public static unsafe int SC_CHECKSUM_MOD_103_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CHECKSUM_MOD_103_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CHECKSUM_MOD_10_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CHECKSUM_MOD_10_get", "()I", "")]
		public static unsafe int SC_CHECKSUM_MOD_10_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CHECKSUM_MOD_10_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CHECKSUM_MOD_1110_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CHECKSUM_MOD_1110_get", "()I", "")]
		public static unsafe int SC_CHECKSUM_MOD_1110_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CHECKSUM_MOD_1110_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CHECKSUM_MOD_11_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CHECKSUM_MOD_11_get", "()I", "")]
		public static unsafe int SC_CHECKSUM_MOD_11_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CHECKSUM_MOD_11_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CHECKSUM_MOD_16_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CHECKSUM_MOD_16_get", "()I", "")]
		public static unsafe int SC_CHECKSUM_MOD_16_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CHECKSUM_MOD_16_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CHECKSUM_MOD_43_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CHECKSUM_MOD_43_get", "()I", "")]
		public static unsafe int SC_CHECKSUM_MOD_43_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CHECKSUM_MOD_43_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CHECKSUM_MOD_47_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CHECKSUM_MOD_47_get", "()I", "")]
		public static unsafe int SC_CHECKSUM_MOD_47_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CHECKSUM_MOD_47_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CHECKSUM_NONE_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CHECKSUM_NONE_get", "()I", "")]
		public static unsafe int SC_CHECKSUM_NONE_get ()
		{
			// Returned by its own call like the other checksum values. Nothing here treats it as a
			// default.
			return _members.StaticMethods.InvokeInt32Method ("SC_CHECKSUM_NONE_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CODE_DIRECTION_BOTTOM_TO_TOP_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CODE_DIRECTION_BOTTOM_TO_TOP_get", "()I", "")]
		public static unsafe int SC_CODE_DIRECTION_BOTTOM_TO_TOP_get ()
		{
			// The code-direction getters start here. HORIZONTAL and VERTICAL are read by their own
			// calls; this class does not derive them from the single-direction values.
			return _members.StaticMethods.InvokeInt32Method ("SC_CODE_DIRECTION_BOTTOM_TO_TOP_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CODE_DIRECTION_HORIZONTAL_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CODE_DIRECTION_HORIZONTAL_get", "()I", "")]
		public static unsafe int SC_CODE_DIRECTION_HORIZONTAL_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CODE_DIRECTION_HORIZONTAL_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CODE_DIRECTION_LEFT_TO_RIGHT_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CODE_DIRECTION_LEFT_TO_RIGHT_get", "()I", "")]
		public static unsafe int SC_CODE_DIRECTION_LEFT_TO_RIGHT_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CODE_DIRECTION_LEFT_TO_RIGHT_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CODE_DIRECTION_NONE_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CODE_DIRECTION_NONE_get", "()I", "")]
		public static unsafe int SC_CODE_DIRECTION_NONE_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CODE_DIRECTION_NONE_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CODE_DIRECTION_RIGHT_TO_LEFT_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CODE_DIRECTION_RIGHT_TO_LEFT_get", "()I", "")]
		public static unsafe int SC_CODE_DIRECTION_RIGHT_TO_LEFT_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CODE_DIRECTION_RIGHT_TO_LEFT_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CODE_DIRECTION_TOP_TO_BOTTOM_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CODE_DIRECTION_TOP_TO_BOTTOM_get", "()I", "")]
		public static unsafe int SC_CODE_DIRECTION_TOP_TO_BOTTOM_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CODE_DIRECTION_TOP_TO_BOTTOM_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CODE_DIRECTION_VERTICAL_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CODE_DIRECTION_VERTICAL_get", "()I", "")]
		public static unsafe int SC_CODE_DIRECTION_VERTICAL_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CODE_DIRECTION_VERTICAL_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CODE_LOCATION_HINT_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CODE_LOCATION_HINT_get", "()I", "")]
		public static unsafe int SC_CODE_LOCATION_HINT_get ()
		{
			// The three SC_CODE_LOCATION_* getters are separate reads. Nothing here links their
			// values to the code-direction values above.
			return _members.StaticMethods.InvokeInt32Method ("SC_CODE_LOCATION_HINT_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CODE_LOCATION_IGNORE_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CODE_LOCATION_IGNORE_get", "()I", "")]
		public static unsafe int SC_CODE_LOCATION_IGNORE_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CODE_LOCATION_IGNORE_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_CODE_LOCATION_RESTRICT_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_CODE_LOCATION_RESTRICT_get", "()I", "")]
		public static unsafe int SC_CODE_LOCATION_RESTRICT_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_CODE_LOCATION_RESTRICT_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_COMPOSITE_FLAG_GS1_A_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_COMPOSITE_FLAG_GS1_A_get", "()I", "")]
		public static unsafe int SC_COMPOSITE_FLAG_GS1_A_get ()
		{
			// The SC_COMPOSITE_FLAG_* values are returned one by one. Nothing in this class
			// combines or masks them, so any combination is built by the caller from the raw ints.
			return _members.StaticMethods.InvokeInt32Method ("SC_COMPOSITE_FLAG_GS1_A_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_COMPOSITE_FLAG_GS1_B_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_COMPOSITE_FLAG_GS1_B_get", "()I", "")]
		public static unsafe int SC_COMPOSITE_FLAG_GS1_B_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_COMPOSITE_FLAG_GS1_B_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_COMPOSITE_FLAG_GS1_C_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_COMPOSITE_FLAG_GS1_C_get", "()I", "")]
		public static unsafe int SC_COMPOSITE_FLAG_GS1_C_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_COMPOSITE_FLAG_GS1_C_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_COMPOSITE_FLAG_LINKED_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_COMPOSITE_FLAG_LINKED_get", "()I", "")]
		public static unsafe int SC_COMPOSITE_FLAG_LINKED_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_COMPOSITE_FLAG_LINKED_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_COMPOSITE_FLAG_NONE_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_COMPOSITE_FLAG_NONE_get", "()I", "")]
		public static unsafe int SC_COMPOSITE_FLAG_NONE_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_COMPOSITE_FLAG_NONE_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_COMPOSITE_FLAG_UNKNOWN_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_COMPOSITE_FLAG_UNKNOWN_get", "()I", "")]
		public static unsafe int SC_COMPOSITE_FLAG_UNKNOWN_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_COMPOSITE_FLAG_UNKNOWN_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_DEVICE_ORIENTATION_LANDSCAPE_LEFT_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_DEVICE_ORIENTATION_LANDSCAPE_LEFT_get", "()I", "")]
		public static unsafe int SC_DEVICE_ORIENTATION_LANDSCAPE_LEFT_get ()
		{
			// The device-orientation getters start here. Each call returns the Java value without
			// mapping it to Android's own rotation constants.
			return _members.StaticMethods.InvokeInt32Method ("SC_DEVICE_ORIENTATION_LANDSCAPE_LEFT_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_DEVICE_ORIENTATION_LANDSCAPE_RIGHT_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_DEVICE_ORIENTATION_LANDSCAPE_RIGHT_get", "()I", "")]
		public static unsafe int SC_DEVICE_ORIENTATION_LANDSCAPE_RIGHT_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_DEVICE_ORIENTATION_LANDSCAPE_RIGHT_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_DEVICE_ORIENTATION_PORTRAIT_UPSIDE_DOWN_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_DEVICE_ORIENTATION_PORTRAIT_UPSIDE_DOWN_get", "()I", "")]
		public static unsafe int SC_DEVICE_ORIENTATION_PORTRAIT_UPSIDE_DOWN_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_DEVICE_ORIENTATION_PORTRAIT_UPSIDE_DOWN_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_DEVICE_ORIENTATION_PORTRAIT_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_DEVICE_ORIENTATION_PORTRAIT_get", "()I", "")]
		public static unsafe int SC_DEVICE_ORIENTATION_PORTRAIT_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_DEVICE_ORIENTATION_PORTRAIT_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_DEVICE_ORIENTATION_UNKNOWN_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_DEVICE_ORIENTATION_UNKNOWN_get", "()I", "")]
		public static unsafe int SC_DEVICE_ORIENTATION_UNKNOWN_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_DEVICE_ORIENTATION_UNKNOWN_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_ERROR_INTERNAL_ERROR_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_ERROR_INTERNAL_ERROR_get", "()I", "")]
		public static unsafe int SC_ERROR_INTERNAL_ERROR_get ()
		{
			// The SC_ERROR_* getters only read code values and raise nothing themselves. A caller
			// compares a status it got from elsewhere against these results.
			return _members.StaticMethods.InvokeInt32Method ("SC_ERROR_INTERNAL_ERROR_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_ERROR_INVALID_INPUT_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_ERROR_INVALID_INPUT_get", "()I", "")]
		public static unsafe int SC_ERROR_INVALID_INPUT_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_ERROR_INVALID_INPUT_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_ERROR_NOT_IMPLEMENTED_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_ERROR_NOT_IMPLEMENTED_get", "()I", "")]
		public static unsafe int SC_ERROR_NOT_IMPLEMENTED_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_ERROR_NOT_IMPLEMENTED_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_ERROR_UNKNOWN_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_ERROR_UNKNOWN_get", "()I", "")]
		public static unsafe int SC_ERROR_UNKNOWN_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_ERROR_UNKNOWN_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_FOCUS_RANGE_FAR_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_FOCUS_RANGE_FAR_get", "()I", "")]
		public static unsafe int SC_FOCUS_RANGE_FAR_get ()
		{
			// The focus-range getters start here and follow the same one-call, one-int pattern.
			return _members.StaticMethods.InvokeInt32Method ("SC_FOCUS_RANGE_FAR_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_FOCUS_RANGE_FULL_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_FOCUS_RANGE_FULL_get", "()I", "")]
		public static unsafe int SC_FOCUS_RANGE_FULL_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_FOCUS_RANGE_FULL_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_FOCUS_RANGE_NEAR_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_FOCUS_RANGE_NEAR_get", "()I", "")]
		public static unsafe int SC_FOCUS_RANGE_NEAR_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_FOCUS_RANGE_NEAR_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_FOCUS_TRIGGER_AT_POINT_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_FOCUS_TRIGGER_AT_POINT_get", "()I", "")]
		public static unsafe int SC_FOCUS_TRIGGER_AT_POINT_get ()
		{
			// The focus-trigger getters start here. The values they return are independent of the
			// focus-range and focus-mode values above.
			return _members.StaticMethods.InvokeInt32Method ("SC_FOCUS_TRIGGER_AT_POINT_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_FOCUS_TRIGGER_CONTINUOUS_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_FOCUS_TRIGGER_CONTINUOUS_get", "()I", "")]
		public static unsafe int SC_FOCUS_TRIGGER_CONTINUOUS_get ()
		{
			return _members.StaticMethods.InvokeInt32Method ("SC_FOCUS_TRIGGER_CONTINUOUS_get.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Native']/method[@name='SC_FOCUS_TRIGGER_NONE_get' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("SC_FOCUS_TRIGGER_NONE_get", "()I", "")]
		public static unsafe int SC_FOCUS_TRIGGER_NONE_get ()
		{
			// Last getter. Any new Java constant needs its own method with a Register attribute
			// and an encoded string that carry the same name and JNI signature, and an invoke call
			// whose width matches the return type.
			return _members.StaticMethods.InvokeInt32Method ("SC_FOCUS_TRIGGER_NONE_get.()I", null);
		}
	}
}
