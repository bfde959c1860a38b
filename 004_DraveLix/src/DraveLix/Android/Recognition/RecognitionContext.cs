/*
 * Exposes a Java recognition class to managed Android code through JNI. Each property and method
 * looks up a Java member in the shared _members table by its name plus JNI type signature, then
 * invokes it, converting arguments to JNI values on the way in. Status codes and the version
 * string are read from Java static fields on every access. Instances come from the three static
 * Create overloads or from the internal handle constructor, and the instance methods forward
 * frame-sequence control, frame data and location to the Java object. The wrapper itself enforces
 * no order between those calls, so any required sequence is checked on the Java side.
 */
namespace DraveLix.Android.Recognition
{
    using System;
    using global::Android.Content;
    using global::Android.Media;
    using global::Android.Runtime;
    using global::Java.Interop;
    using global::Java.IO;

    /// <summary>
    /// DoNotGenerateAcw maps this managed type onto an existing Java class rather than emitting a
    /// Java callable wrapper for it, so that Java class must already be present in the app.
    /// </summary>
    [Register("com/evsanix/recognition/RecognitionContext", DoNotGenerateAcw = true)]
    public sealed class RecognitionContext : NativeHandle
    {
        /// <summary>
        /// Each status property does a JNI static field read on every get and caches nothing, so
        /// comparing a result against several codes costs one JNI call per property read. The ".I"
        /// suffix is the JNI descriptor for int.
        /// </summary>
        [Register("STATUS_FRAME_SEQUENCE_NOT_STARTED")]
        public static int StatusFrameSequenceNotStarted
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_FRAME_SEQUENCE_NOT_STARTED.I"); }
        }

        [Register("STATUS_INCONSISTENT_IMAGE_DATA")]
        public static int StatusInconsistentImageData
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_INCONSISTENT_IMAGE_DATA.I"); }
        }

        [Register("STATUS_INTERNAL_ERROR")]
        public static int StatusInternalError
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_INTERNAL_ERROR.I"); }
        }

        [Register("STATUS_INVALID_APP_ID")]
        public static int StatusInvalidAppId
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_INVALID_APP_ID.I"); }
        }

        [Register("STATUS_INVALID_DEVICE")]
        public static int StatusInvalidDevice
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_INVALID_DEVICE.I"); }
        }

        [Register("STATUS_INVALID_PLATFORM")]
        public static int StatusInvalidPlatform
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_INVALID_PLATFORM.I"); }
        }

        [Register("STATUS_INVALID_SDK_VERSION")]
        public static int StatusInvalidSdkVersion
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_INVALID_SDK_VERSION.I"); }
        }

        [Register("STATUS_LICENSE_KEY_EXPIRED")]
        public static int StatusLicenseKeyExpired
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_LICENSE_KEY_EXPIRED.I"); }
        }

        [Register("STATUS_LICENSE_KEY_MISSING")]
        public static int StatusLicenseKeyMissing
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_LICENSE_KEY_MISSING.I"); }
        }

        [Register("STATUS_LICENSE_VALIDATION_FAILED_400")]
        public static int StatusLicenseValidationFailed400
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_LICENSE_VALIDATION_FAILED_400.I"); }
        }

        [Register("STATUS_LICENSE_VALIDATION_FAILED_403")]
        public static int StatusLicenseValidationFailed403
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_LICENSE_VALIDATION_FAILED_403.I"); }
        }

        [Register("STATUS_NO_NETWORK_CONNECTION")]
        public static int StatusNoNetworkConnection
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_NO_NETWORK_CONNECTION.I"); }
        }

        [Register("STATUS_SUCCESS")]
        public static int StatusSuccess
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_SUCCESS.I"); }
        }

        [Register("STATUS_UNKNOWN")]
        public static int StatusUnknown
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_UNKNOWN.I"); }
        }

        [Register("STATUS_UNSUPPORTED_IMAGE_DATA")]
        public static int StatusUnsupportedImageData
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_UNSUPPORTED_IMAGE_DATA.I"); }
        }

        [Register("STATUS_VALIDATION_FAILED")]
        public static int StatusValidationFailed
        {
            get { return _members.StaticFields.GetInt32Value("STATUS_VALIDATION_FAILED.I"); }
        }

        [Register("VERSION")]
        public static string Version
        {
            get
            {
                // The key uses the java.lang.String descriptor. The returned local reference is
                // handed to GetString with TransferLocalRef, which converts it and takes over
                // freeing it, so value must not be used after this call.
                var value = _members.StaticFields.GetObjectValue("VERSION.Ljava/lang/String;");
                return JNIEnv.GetString(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// class_ref, ThresholdClass and ThresholdType all resolve through the same _members, so
        /// the Java.Lang.Object machinery sees this wrapper's Java class and managed type
        /// consistently.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference, and transfer decides whether the wrapper takes
        /// ownership of it. GetObject in the Create overloads relies on this constructor to wrap
        /// what Java returns.
        /// </summary>
        internal RecognitionContext(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register("create", "(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;)Lcom/evsanix/recognition/RecognitionContext;", "")]
        public static unsafe RecognitionContext Create(Context context, string licenseKey, File workingDirectory)
        {
            // The license key becomes a JNI local string reference that has to be freed, and the
            // finally block deletes it whether or not the Java call throws.
            IntPtr nativeLicenseKey = JNIEnv.NewString(licenseKey);
            RecognitionContext result;
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // A null managed Context is passed as IntPtr.Zero, which Java sees as null; what
                // happens then is up to the Java create method.
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(nativeLicenseKey);
                args[2] = new JniArgumentValue(workingDirectory == null ? IntPtr.Zero : workingDirectory.Handle);
                var reference = _members.StaticMethods.InvokeObjectMethod("create.(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;)Lcom/evsanix/recognition/RecognitionContext;", args);
                // TransferLocalRef hands the local reference returned by the call to the new
                // wrapper, which is why it is not deleted in the finally block.
                result = global::Java.Lang.Object.GetObject<RecognitionContext>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeLicenseKey);
            }
            // KeepAlive stops the GC from finalizing the context and directory wrappers, and with
            // them their Java handles, before the JNI call has finished with the raw handles
            // copied into args.
            GC.KeepAlive(context);
            GC.KeepAlive(workingDirectory);
            return result;
        }

        /// <summary>
        /// Follows the same flow as the three-argument overload with one more local string, and
        /// each local string is deleted in finally.
        /// </summary>
        [Register("create", "(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;)Lcom/evsanix/recognition/RecognitionContext;", "")]
        public static unsafe RecognitionContext Create(Context context, string licenseKey, File workingDirectory, string deviceName)
        {
            IntPtr nativeLicenseKey = JNIEnv.NewString(licenseKey);
            IntPtr nativeDeviceName = JNIEnv.NewString(deviceName);
            RecognitionContext result;
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(nativeLicenseKey);
                args[2] = new JniArgumentValue(workingDirectory == null ? IntPtr.Zero : workingDirectory.Handle);
                args[3] = new JniArgumentValue(nativeDeviceName);
                var reference = _members.StaticMethods.InvokeObjectMethod("create.(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;)Lcom/evsanix/recognition/RecognitionContext;", args);
                result = global::Java.Lang.Object.GetObject<RecognitionContext>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeLicenseKey);
                JNIEnv.DeleteLocalRef(nativeDeviceName);
            }
            GC.KeepAlive(context);
            GC.KeepAlive(workingDirectory);
            return result;
        }

        /// <summary>
        /// The slots in args must follow the signature order exactly: context, key, directory,
        /// device name, external id. A swap between two string slots would pass the wrong values
        /// without any error.
        /// </summary>
        [Register("create", "(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;Ljava/lang/String;)Lcom/evsanix/recognition/RecognitionContext;", "")]
        public static unsafe RecognitionContext Create(Context context, string licenseKey, File workingDirectory, string deviceName, string externalId)
        {
            IntPtr nativeLicenseKey = JNIEnv.NewString(licenseKey);
            IntPtr nativeDeviceName = JNIEnv.NewString(deviceName);
            IntPtr nativeExternalId = JNIEnv.NewString(externalId);
            RecognitionContext result;
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(nativeLicenseKey);
                args[2] = new JniArgumentValue(workingDirectory == null ? IntPtr.Zero : workingDirectory.Handle);
                args[3] = new JniArgumentValue(nativeDeviceName);
                args[4] = new JniArgumentValue(nativeExternalId);
                var reference = _members.StaticMethods.InvokeObjectMethod("create.(Landroid/content/Context;Ljava/lang/String;Ljava/io/File;Ljava/lang/String;Ljava/lang/String;)Lcom/evsanix/recognition/RecognitionContext;", args);
                result = global::Java.Lang.Object.GetObject<RecognitionContext>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeLicenseKey);
                JNIEnv.DeleteLocalRef(nativeDeviceName);
                JNIEnv.DeleteLocalRef(nativeExternalId);
            }
            GC.KeepAlive(context);
            GC.KeepAlive(workingDirectory);
            return result;
        }

        [Register("endFrameSequence", "()V", "")]
        public unsafe void EndFrameSequence()
        {
            // The method takes no arguments, so null stands in for the args buffer.
            // InvokeAbstractVoidMethod dispatches virtually on the Java instance held by this.
            _members.InstanceMethods.InvokeAbstractVoidMethod("endFrameSequence.()V", this, null);
        }

        [Register("processFrame", "(Landroid/media/Image;)V", "")]
        public unsafe void ProcessFrame(Image frame)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The Image handle is copied straight into the argument, and KeepAlive after the call
            // keeps the Image wrapper alive until Java is done with it.
            args[0] = new JniArgumentValue(frame == null ? IntPtr.Zero : frame.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("processFrame.(Landroid/media/Image;)V", this, args);
            GC.KeepAlive(frame);
        }

        [Register("processFrame", "(Lcom/evsanix/recognition/ImageDescription;[B)V", "")]
        public unsafe void ProcessFrame(ImageDescription imageDescription, byte[] data)
        {
            // NewArray copies the managed bytes into a new Java byte[], so Java works on a copy
            // and not on the managed buffer.
            IntPtr nativeData = JNIEnv.NewArray(data);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(imageDescription == null ? IntPtr.Zero : imageDescription.Handle);
                args[1] = new JniArgumentValue(nativeData);
                _members.InstanceMethods.InvokeAbstractVoidMethod("processFrame.(Lcom/evsanix/recognition/ImageDescription;[B)V", this, args);
            }
            finally
            {
                if (data != null)
                {
                    // After the call the Java array is copied back into data, so any bytes Java
                    // changed show up in the caller's array. For example, if Java overwrites the
                    // first byte of a 4-byte buffer, data[0] holds the new value once this
                    // returns.
                    JNIEnv.CopyArray(nativeData, data);
                    JNIEnv.DeleteLocalRef(nativeData);
                    GC.KeepAlive(imageDescription);
                    GC.KeepAlive(data);
                }
            }
        }

        [Register("release", "(J)V", "")]
        protected override unsafe void Release(long handle)
        {
            // The long handle goes straight into a JNI long argument. What it refers to is defined
            // by NativeHandle and the Java release method.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("release.(J)V", this, args);
        }

        [Register("setFrameworkName", "(Ljava/lang/String;)V", "")]
        public static unsafe void SetFrameworkName(string name)
        {
            // Static call, so no instance is needed. The name becomes a local string reference
            // that is freed in finally even if the call throws.
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                // Uses InvokeVoidMethod rather than the abstract variant because a static method
                // has no instance to dispatch on.
                _members.StaticMethods.InvokeVoidMethod("setFrameworkName.(Ljava/lang/String;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        [Register("setGeographicalLocation", "(FF)V", "")]
        public unsafe void SetGeographicalLocation(float latitude, float longitude)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            // Latitude goes first and longitude second, matching the (FF)V order. Both are float,
            // so swapping them would pass wrong coordinates without any error.
            args[0] = new JniArgumentValue(latitude);
            args[1] = new JniArgumentValue(longitude);
            _members.InstanceMethods.InvokeAbstractVoidMethod("setGeographicalLocation.(FF)V", this, args);
        }

        [Register("startNewFrameSequence", "()V", "")]
        public unsafe void StartNewFrameSequence()
        {
            // Takes no arguments and is dispatched on this in the same way as EndFrameSequence.
            _members.InstanceMethods.InvokeAbstractVoidMethod("startNewFrameSequence.()V", this, null);
        }

        /// <summary>
        /// Holds every Java member lookup for this class, and every "name.signature" key above is
        /// resolved through it. A key that does not exactly match a Java member's name and JNI
        /// descriptor fails only when that member is first used.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/recognition/RecognitionContext", typeof(RecognitionContext));
    }
}
