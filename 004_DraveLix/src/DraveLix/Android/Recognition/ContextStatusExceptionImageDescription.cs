/*
 * Managed wrappers let C# create and call two Java classes through JNI: an exception that carries
 * an integer error code, and a description of an image buffer's size, pixel layout, plane offsets,
 * row strides and memory size. Each wrapper keeps one static peer-member table keyed by the Java
 * class name, and every property or method calls its Java counterpart through that table by name
 * and JNI signature. For each instance method, a static n_ callback and a lazily built handler
 * delegate are named in its Register attribute, so a call made from Java reaches the managed
 * virtual member. Constructors allocate the Java object, attach its handle, and only then run the
 * Java constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition {

	/// <summary>
	/// Binds an existing Java class; DoNotGenerateAcw tells the build not to emit a Java wrapper
	/// for this type, so the Java class itself must already be present at run time.
	/// </summary>
	[Register("com/evsanix/recognition/ContextStatusException", DoNotGenerateAcw = true)]
	public class ContextStatusException : Java.Lang.RuntimeException {
		/// <summary>
		/// Looks up and caches the Java class and its field and method IDs by name; shared by all
		/// instances and by every static member below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/recognition/ContextStatusException", typeof(ContextStatusException));

		/// <summary>
		/// Stays null until GetGetErrorCodeHandler first runs; after that the static field keeps
		/// the delegate alive while JNI holds a pointer to it.
		/// </summary>
		static Delegate cb_getErrorCode;

		/// <summary>
		/// Raw JNI class handle, taken from the cached peer type rather than looked up again on
		/// each use.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base Java.Lang.Object which Java class this binding maps to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, reported from the same peer-member table.
		/// </summary>
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer decides whether
		/// the wrapper adopts the given reference or leaves it with the caller.
		/// </summary>
		protected ContextStatusException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		[Register(".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe ContextStatusException(int errorCode, string message) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			const string __id = "(ILjava/lang/String;)V";

			// A non-zero handle here means the Java object was constructed first and is activating
			// this managed peer, so creating a second Java object would be wrong.
			if (Handle != IntPtr.Zero)
				return;

			// Produces a JNI local reference to a new Java string, which must be freed below.
			IntPtr native_message = JNIEnv.NewString(message);
			try {
				// Argument order must match the signature (ILjava/lang/String;)V: the int code
				// first, then the string reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(errorCode);
				__args[1] = new JniArgumentValue(native_message);
				// Passing GetType() lets the runtime pick the Java type for a managed subclass as
				// well as for this class.
				var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
				// SetHandle takes over the local reference returned by StartCreateInstance; it
				// must run before FinishCreateInstance so callbacks made by the Java constructor
				// resolve to this instance.
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same arguments on the object allocated above.
				_members.InstanceMethods.FinishCreateInstance(__id, this, __args);
			} finally {
				// The string is freed whether or not construction threw, so a failed call does not
				// leak a local reference.
				JNIEnv.DeleteLocalRef(native_message);
			}
		}

		/// <summary>
		/// Called by the runtime by the name given in the Register attribute on ErrorCode; the
		/// delegate is built once and reused on later calls.
		/// </summary>
		static Delegate GetGetErrorCodeHandler() {
			if (cb_getErrorCode == null)
				cb_getErrorCode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetErrorCode);
			return cb_getErrorCode;
		}

		/// <summary>
		/// Entry point for Java calls to getErrorCode: finds or creates the managed peer without
		/// taking ownership of the Java reference, then reads the virtual property, so a managed
		/// override is what Java receives.
		/// </summary>
		static int n_GetErrorCode(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<ContextStatusException>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ErrorCode;
		}

		public virtual unsafe int ErrorCode {
			[Register("getErrorCode", "()I", "GetGetErrorCodeHandler")]
			get {
				// In "getErrorCode.()I" the text after the dot is the JNI signature, meaning no
				// arguments and an int result.
				return _members.InstanceMethods.InvokeVirtualInt32Method("getErrorCode.()I", this, null);
			}
		}
	}

	/// <summary>
	/// Binds the Java image-description class; every value below is stored and read on the Java
	/// side, and nothing is cached or checked in managed code.
	/// </summary>
	[Register("com/evsanix/recognition/ImageDescription", DoNotGenerateAcw = true)]
	public class ImageDescription : NativeHandle {
		static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/recognition/ImageDescription", typeof(ImageDescription));

		/// <summary>
		/// One delegate slot per Java instance method, each null until the runtime first requests
		/// that method's handler.
		/// </summary>
		static Delegate cb_getFirstPlaneOffset;
		static Delegate cb_setFirstPlaneOffset_I;
		static Delegate cb_getFirstPlaneRowBytes;
		static Delegate cb_setFirstPlaneRowBytes_I;
		static Delegate cb_getHeight;
		static Delegate cb_setHeight_I;
		static Delegate cb_getLayout;
		static Delegate cb_setLayout_I;
		static Delegate cb_getMemorySize;
		static Delegate cb_getSecondPlaneOffset;
		static Delegate cb_setSecondPlaneOffset_I;
		static Delegate cb_getSecondPlaneRowBytes;
		static Delegate cb_getWidth;
		static Delegate cb_setWidth_I;
		static Delegate cb_release_J;
		static Delegate cb_setMemorySize_I;
		static Delegate cb_setSecondPlaneByteRowBytes_I;

		/// <summary>
		/// Each constant is read from the Java static field on every access rather than cached; the
		/// ".I" suffix marks the field type as int.
		/// </summary>
		[Register("IMAGE_LAYOUT_ARGB_8U")]
		public static int ImageLayoutArgb8u {
			get { return _members.StaticFields.GetInt32Value("IMAGE_LAYOUT_ARGB_8U.I"); }
		}

		[Register("IMAGE_LAYOUT_GRAY_8U")]
		public static int ImageLayoutGray8u {
			get { return _members.StaticFields.GetInt32Value("IMAGE_LAYOUT_GRAY_8U.I"); }
		}

		[Register("IMAGE_LAYOUT_RGBA_8U")]
		public static int ImageLayoutRgba8u {
			get { return _members.StaticFields.GetInt32Value("IMAGE_LAYOUT_RGBA_8U.I"); }
		}

		[Register("IMAGE_LAYOUT_RGB_8U")]
		public static int ImageLayoutRgb8u {
			get { return _members.StaticFields.GetInt32Value("IMAGE_LAYOUT_RGB_8U.I"); }
		}

		[Register("IMAGE_LAYOUT_UNKNOWN")]
		public static int ImageLayoutUnknown {
			get { return _members.StaticFields.GetInt32Value("IMAGE_LAYOUT_UNKNOWN.I"); }
		}

		[Register("IMAGE_LAYOUT_YPCBCR_8U")]
		public static int ImageLayoutYpcbcr8u {
			get { return _members.StaticFields.GetInt32Value("IMAGE_LAYOUT_YPCBCR_8U.I"); }
		}

		[Register("IMAGE_LAYOUT_YPCRCB_8U")]
		public static int ImageLayoutYpcrcb8u {
			get { return _members.StaticFields.GetInt32Value("IMAGE_LAYOUT_YPCRCB_8U.I"); }
		}

		[Register("IMAGE_LAYOUT_YUYV_8U")]
		public static int ImageLayoutYuyv8u {
			get { return _members.StaticFields.GetInt32Value("IMAGE_LAYOUT_YUYV_8U.I"); }
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; see the matching constructor on ContextStatusException.
		/// </summary>
		protected ImageDescription(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
		}

		[Register(".ctor", "()V", "")]
		public unsafe ImageDescription() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			const string __id = "()V";

			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(__id, this, null);
		}

		/// <summary>
		/// The same lazy pattern repeats for every handler below: create the delegate on first
		/// request, store it, and return the stored one afterwards.
		/// </summary>
		static Delegate GetGetFirstPlaneOffsetHandler() {
			if (cb_getFirstPlaneOffset == null)
				cb_getFirstPlaneOffset = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetFirstPlaneOffset);
			return cb_getFirstPlaneOffset;
		}

		/// <summary>
		/// Java-to-managed callback; like every n_ method in this class it resolves the peer with
		/// DoNotTransfer and forwards to the virtual member.
		/// </summary>
		static int n_GetFirstPlaneOffset(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FirstPlaneOffset;
		}

		static Delegate GetSetFirstPlaneOffset_IHandler() {
			if (cb_setFirstPlaneOffset_I == null)
				cb_setFirstPlaneOffset_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_SetFirstPlaneOffset_I);
			return cb_setFirstPlaneOffset_I;
		}

		static void n_SetFirstPlaneOffset_I(IntPtr jnienv, IntPtr native__this, int offset) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FirstPlaneOffset = offset;
		}

		/// <summary>
		/// The getter and setter only forward to getFirstPlaneOffset and setFirstPlaneOffset; any
		/// range rule is whatever the Java class enforces.
		/// </summary>
		public virtual unsafe int FirstPlaneOffset {
			[Register("getFirstPlaneOffset", "()I", "GetGetFirstPlaneOffsetHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method("getFirstPlaneOffset.()I", this, null);
			}
			[Register("setFirstPlaneOffset", "(I)V", "GetSetFirstPlaneOffset_IHandler")]
			set {
				// The one-element argument buffer lives on the stack only for the duration of this
				// call, which is why the accessor is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setFirstPlaneOffset.(I)V", this, __args);
			}
		}

		static Delegate GetGetFirstPlaneRowBytesHandler() {
			if (cb_getFirstPlaneRowBytes == null)
				cb_getFirstPlaneRowBytes = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetFirstPlaneRowBytes);
			return cb_getFirstPlaneRowBytes;
		}

		static int n_GetFirstPlaneRowBytes(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FirstPlaneRowBytes;
		}

		static Delegate GetSetFirstPlaneRowBytes_IHandler() {
			if (cb_setFirstPlaneRowBytes_I == null)
				cb_setFirstPlaneRowBytes_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_SetFirstPlaneRowBytes_I);
			return cb_setFirstPlaneRowBytes_I;
		}

		static void n_SetFirstPlaneRowBytes_I(IntPtr jnienv, IntPtr native__this, int bytesPerRow) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FirstPlaneRowBytes = bytesPerRow;
		}

		/// <summary>
		/// Same forwarding pattern as FirstPlaneOffset, bound to the Java row-bytes accessors.
		/// </summary>
		public virtual unsafe int FirstPlaneRowBytes {
			[Register("getFirstPlaneRowBytes", "()I", "GetGetFirstPlaneRowBytesHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method("getFirstPlaneRowBytes.()I", this, null);
			}
			[Register("setFirstPlaneRowBytes", "(I)V", "GetSetFirstPlaneRowBytes_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setFirstPlaneRowBytes.(I)V", this, __args);
			}
		}

		static Delegate GetGetHeightHandler() {
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetHeight);
			return cb_getHeight;
		}

		static int n_GetHeight(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}

		static Delegate GetSetHeight_IHandler() {
			if (cb_setHeight_I == null)
				cb_setHeight_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_SetHeight_I);
			return cb_setHeight_I;
		}

		static void n_SetHeight_I(IntPtr jnienv, IntPtr native__this, int height) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Height = height;
		}

		/// <summary>
		/// Height and Width are passed through as plain ints, with no check in managed code for
		/// zero or negative values.
		/// </summary>
		public virtual unsafe int Height {
			[Register("getHeight", "()I", "GetGetHeightHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method("getHeight.()I", this, null);
			}
			[Register("setHeight", "(I)V", "GetSetHeight_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setHeight.(I)V", this, __args);
			}
		}

		static Delegate GetGetLayoutHandler() {
			if (cb_getLayout == null)
				cb_getLayout = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetLayout);
			return cb_getLayout;
		}

		static int n_GetLayout(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Layout;
		}

		static Delegate GetSetLayout_IHandler() {
			if (cb_setLayout_I == null)
				cb_setLayout_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_SetLayout_I);
			return cb_setLayout_I;
		}

		static void n_SetLayout_I(IntPtr jnienv, IntPtr native__this, int layout) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Layout = layout;
		}

		/// <summary>
		/// Layout is a plain int; the setter forwards any value to setLayout, including values that
		/// match none of the ImageLayout* constants.
		/// </summary>
		public virtual unsafe int Layout {
			[Register("getLayout", "()I", "GetGetLayoutHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method("getLayout.()I", this, null);
			}
			[Register("setLayout", "(I)V", "GetSetLayout_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setLayout.(I)V", this, __args);
			}
		}

		static Delegate GetGetMemorySizeHandler() {
			if (cb_getMemorySize == null)
				cb_getMemorySize = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>) n_GetMemorySize);
			return cb_getMemorySize;
		}

		static long n_GetMemorySize(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MemorySize;
		}

		/// <summary>
		/// Read-only in C# and returned as a 64-bit long (JNI J), while the only setter,
		/// SetMemorySize, takes a 32-bit int, so values above int.MaxValue cannot be written
		/// through this wrapper.
		/// </summary>
		public virtual unsafe long MemorySize {
			[Register("getMemorySize", "()J", "GetGetMemorySizeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt64Method("getMemorySize.()J", this, null);
			}
		}

		static Delegate GetGetSecondPlaneOffsetHandler() {
			if (cb_getSecondPlaneOffset == null)
				cb_getSecondPlaneOffset = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetSecondPlaneOffset);
			return cb_getSecondPlaneOffset;
		}

		static int n_GetSecondPlaneOffset(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SecondPlaneOffset;
		}

		static Delegate GetSetSecondPlaneOffset_IHandler() {
			if (cb_setSecondPlaneOffset_I == null)
				cb_setSecondPlaneOffset_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_SetSecondPlaneOffset_I);
			return cb_setSecondPlaneOffset_I;
		}

		static void n_SetSecondPlaneOffset_I(IntPtr jnienv, IntPtr native__this, int offset) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SecondPlaneOffset = offset;
		}

		/// <summary>
		/// Getter and setter forward to the Java second-plane offset accessors, mirroring
		/// FirstPlaneOffset.
		/// </summary>
		public virtual unsafe int SecondPlaneOffset {
			[Register("getSecondPlaneOffset", "()I", "GetGetSecondPlaneOffsetHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method("getSecondPlaneOffset.()I", this, null);
			}
			[Register("setSecondPlaneOffset", "(I)V", "GetSetSecondPlaneOffset_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setSecondPlaneOffset.(I)V", this, __args);
			}
		}

		static Delegate GetGetSecondPlaneRowBytesHandler() {
			if (cb_getSecondPlaneRowBytes == null)
				cb_getSecondPlaneRowBytes = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetSecondPlaneRowBytes);
			return cb_getSecondPlaneRowBytes;
		}

		static int n_GetSecondPlaneRowBytes(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SecondPlaneRowBytes;
		}

		/// <summary>
		/// Has no setter; the value is written through SetSecondPlaneByteRowBytes, which calls a
		/// Java method with a different name.
		/// </summary>
		public virtual unsafe int SecondPlaneRowBytes {
			[Register("getSecondPlaneRowBytes", "()I", "GetGetSecondPlaneRowBytesHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method("getSecondPlaneRowBytes.()I", this, null);
			}
		}

		static Delegate GetGetWidthHandler() {
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetWidth);
			return cb_getWidth;
		}

		static int n_GetWidth(IntPtr jnienv, IntPtr native__this) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}

		static Delegate GetSetWidth_IHandler() {
			if (cb_setWidth_I == null)
				cb_setWidth_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_SetWidth_I);
			return cb_setWidth_I;
		}

		static void n_SetWidth_I(IntPtr jnienv, IntPtr native__this, int width) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Width = width;
		}

		/// <summary>
		/// Same forwarding pattern as Height.
		/// </summary>
		public virtual unsafe int Width {
			[Register("getWidth", "()I", "GetGetWidthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method("getWidth.()I", this, null);
			}
			[Register("setWidth", "(I)V", "GetSetWidth_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue[1];
				__args[0] = new JniArgumentValue(value);
				_members.InstanceMethods.InvokeVirtualVoidMethod("setWidth.(I)V", this, __args);
			}
		}

		static Delegate GetRelease_JHandler() {
			if (cb_release_J == null)
				cb_release_J = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, long>) n_Release_J);
			return cb_release_J;
		}

		/// <summary>
		/// Lets a Java call to release reach the managed Release override, so a managed subclass
		/// override also handles releases started from Java.
		/// </summary>
		static void n_Release_J(IntPtr jnienv, IntPtr native__this, long handle) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release(handle);
		}

		[Register("release", "(J)V", "GetRelease_JHandler")]
		protected override unsafe void Release(long handle) {
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod("release.(J)V", this, __args);
		}

		static Delegate GetSetMemorySize_IHandler() {
			if (cb_setMemorySize_I == null)
				cb_setMemorySize_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_SetMemorySize_I);
			return cb_setMemorySize_I;
		}

		static void n_SetMemorySize_I(IntPtr jnienv, IntPtr native__this, int bufferSize) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMemorySize(bufferSize);
		}

		[Register("setMemorySize", "(I)V", "GetSetMemorySize_IHandler")]
		public virtual unsafe void SetMemorySize(int bufferSize) {
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(bufferSize);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setMemorySize.(I)V", this, __args);
		}

		static Delegate GetSetSecondPlaneByteRowBytes_IHandler() {
			if (cb_setSecondPlaneByteRowBytes_I == null)
				cb_setSecondPlaneByteRowBytes_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_SetSecondPlaneByteRowBytes_I);
			return cb_setSecondPlaneByteRowBytes_I;
		}

		static void n_SetSecondPlaneByteRowBytes_I(IntPtr jnienv, IntPtr native__this, int bytesPerRow) {
			var __this = Java.Lang.Object.GetObject<ImageDescription>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSecondPlaneByteRowBytes(bytesPerRow);
		}

		[Register("setSecondPlaneByteRowBytes", "(I)V", "GetSetSecondPlaneByteRowBytes_IHandler")]
		public virtual unsafe void SetSecondPlaneByteRowBytes(int bytesPerRow) {
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(bytesPerRow);
			_members.InstanceMethods.InvokeVirtualVoidMethod("setSecondPlaneByteRowBytes.(I)V", this, __args);
		}
	}
}
