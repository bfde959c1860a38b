/*
 * Wraps a Java barcode scanner class so managed code can create a scanner, read its context,
 * session and settings, apply new settings, wait for setup and release it, with every call
 * forwarded across JNI. All members share the single static _members table, which binds the Java
 * class name to this managed type and resolves fields and methods by a name-plus-signature key.
 * Scanners come from the static Create factory, from getters that return one, or from the internal
 * constructor wrapping an existing Java reference. The direction constants are read from Java
 * static fields on each access rather than held in managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']"
	[global::Android.Runtime.Register ("com/evsanix/recognition/BarcodeScanner", DoNotGenerateAcw=true)]
	public sealed class BarcodeScanner : NativeHandle {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_BOTTOM_TO_TOP']"
		[Register ("CODE_DIRECTION_BOTTOM_TO_TOP")]
		public static int CodeDirectionBottomToTop {
			get { return _members.StaticFields.GetInt32Value ("CODE_DIRECTION_BOTTOM_TO_TOP.I"); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_HORIZONTAL']"
		[Register ("CODE_DIRECTION_HORIZONTAL")]
		public static int CodeDirectionHorizontal {
			// Like every direction getter in this class, this does its own static-field lookup
			// through _members each time it is read.
			get { return _members.StaticFields.GetInt32Value ("CODE_DIRECTION_HORIZONTAL.I"); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_LEFT_TO_RIGHT']"
		[Register ("CODE_DIRECTION_LEFT_TO_RIGHT")]
		public static int CodeDirectionLeftToRight {
			get { return _members.StaticFields.GetInt32Value ("CODE_DIRECTION_LEFT_TO_RIGHT.I"); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_NONE']"
		[Register ("CODE_DIRECTION_NONE")]
		public static int CodeDirectionNone {
			get { return _members.StaticFields.GetInt32Value ("CODE_DIRECTION_NONE.I"); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_RIGHT_TO_LEFT']"
		[Register ("CODE_DIRECTION_RIGHT_TO_LEFT")]
		public static int CodeDirectionRightToLeft {
			get { return _members.StaticFields.GetInt32Value ("CODE_DIRECTION_RIGHT_TO_LEFT.I"); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_TOP_TO_BOTTOM']"
		[Register ("CODE_DIRECTION_TOP_TO_BOTTOM")]
		public static int CodeDirectionTopToBottom {
			get { return _members.StaticFields.GetInt32Value ("CODE_DIRECTION_TOP_TO_BOTTOM.I"); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/field[@name='CODE_DIRECTION_VERTICAL']"
		[Register ("CODE_DIRECTION_VERTICAL")]
		public static int CodeDirectionVertical {
			get { return _members.StaticFields.GetInt32Value ("CODE_DIRECTION_VERTICAL.I"); }
		}

		/// <summary>
		/// Raw JNI class handle of the Java peer class, taken from the shared member table;
		/// ThresholdClass returns the same handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared member table to the base-class JNI plumbing so lookups resolve against
		/// this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, identifies the Java class and managed type this wrapper was
		/// bound for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built once when the type initializes; every property and method below finds its JNI
		/// field or method through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/recognition/BarcodeScanner", typeof (BarcodeScanner));

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		internal BarcodeScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='getContext' and count(parameter)=0]"
		public unsafe RecognitionContext Context {
			[Register ("getContext", "()Lcom/evsanix/recognition/RecognitionContext;", "")]
			get {
				const string __id = "getContext.()Lcom/evsanix/recognition/RecognitionContext;";
				// TransferLocalRef hands the returned local reference to GetObject, which takes
				// ownership of it, so nothing here deletes it explicitly.
				return global::Java.Lang.Object.GetObject<RecognitionContext> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='isSetupComplete' and count(parameter)=0]"
		public unsafe bool IsSetupComplete {
			[Register ("isSetupComplete", "()Z", "")]
			get {
				const string __id = "isSetupComplete.()Z";
				// Z is the JNI signature for boolean; the Java result is returned unchanged.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='getSession' and count(parameter)=0]"
		public unsafe BarcodeScannerSession Session {
			[Register ("getSession", "()Lcom/evsanix/recognition/BarcodeScannerSession;", "")]
			get {
				const string __id = "getSession.()Lcom/evsanix/recognition/BarcodeScannerSession;";
				// Same pattern as Context: call the Java getter, then wrap the returned local
				// reference while taking ownership of it.
				return global::Java.Lang.Object.GetObject<BarcodeScannerSession> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='getSettings' and count(parameter)=0]"
		public unsafe BarcodeScannerSettings Settings {
			[Register ("getSettings", "()Lcom/evsanix/recognition/BarcodeScannerSettings;", "")]
			get {
				const string __id = "getSettings.()Lcom/evsanix/recognition/BarcodeScannerSettings;";
				return global::Java.Lang.Object.GetObject<BarcodeScannerSettings> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='applySettings' and count(parameter)=1 and parameter[1][@type='com.evsanix.recognition.BarcodeScannerSettings']]"
		[Register ("applySettings", "(Lcom/evsanix/recognition/BarcodeScannerSettings;)V", "")]
		public unsafe void ApplySettings (DraveLix.Android.Recognition.BarcodeScannerSettings settings)
		{
			const string __id = "applySettings.(Lcom/evsanix/recognition/BarcodeScannerSettings;)V";
			var __args = stackalloc JniArgumentValue [1];
			// A null settings argument becomes a zero handle, which Java receives as null; how
			// null is handled is up to the Java method.
			__args [0] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Keeps the managed settings wrapper reachable until the JNI call returns, so a
			// collection during the call cannot release the Java reference whose raw handle was
			// copied into __args.
			global::System.GC.KeepAlive (settings);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.evsanix.recognition.RecognitionContext'] and parameter[2][@type='com.evsanix.recognition.BarcodeScannerSettings']]"
		[Register ("create", "(Lcom/evsanix/recognition/RecognitionContext;Lcom/evsanix/recognition/BarcodeScannerSettings;)Lcom/evsanix/recognition/BarcodeScanner;", "")]
		public static unsafe BarcodeScanner Create (DraveLix.Android.Recognition.RecognitionContext context, DraveLix.Android.Recognition.BarcodeScannerSettings settings)
		{
			const string __id = "create.(Lcom/evsanix/recognition/RecognitionContext;Lcom/evsanix/recognition/BarcodeScannerSettings;)Lcom/evsanix/recognition/BarcodeScanner;";
			var __args = stackalloc JniArgumentValue [2];
			// Both arguments follow the same null-to-zero-handle rule as ApplySettings; neither is
			// checked here.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
			// Static call on the Java class, so no instance is needed; the returned reference is
			// wrapped as a BarcodeScanner on the next line.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			var __r = global::Java.Lang.Object.GetObject<BarcodeScanner> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Both inputs stay alive until after the Java call, because only their raw handles
			// were placed in the argument buffer.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (settings);
			return __r;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("release", "(J)V", "")]
		protected override unsafe void Release (long handle)
		{
			const string __id = "release.(J)V";
			var __args = stackalloc JniArgumentValue [1];
			// The 64-bit handle is passed unchanged as a JNI long (signature J). The class is
			// sealed, so this is the final Release override for scanners.
			__args [0] = new JniArgumentValue (handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScanner']/method[@name='waitForSetupCompleted' and count(parameter)=0]"
		[Register ("waitForSetupCompleted", "()Z", "")]
		public unsafe bool WaitForSetupCompleted ()
		{
			const string __id = "waitForSetupCompleted.()Z";
			// Returns the Java boolean unchanged; whether and for how long the call blocks is
			// decided by the Java method.
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}

	}
}
