/*
 * Binds a Java class whose two string settings are static. AppKey and ExternalId read and write
 * through static Java getter and setter pairs, so the values are held on the Java side and shared
 * by every caller rather than kept per instance. The constructors create or wrap a Java object in
 * the same way as the other bound classes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='EvsanixLicense']"
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/EvsanixLicense", DoNotGenerateAcw=true)]
	public class EvsanixLicense : global::Java.Lang.Object
	{
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

 		protected override unsafe global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
 		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected EvsanixLicense (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Member table for this class; the static properties below resolve their Java getters and
		/// setters through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/EvsanixLicense", typeof (EvsanixLicense));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='EvsanixLicense']/constructor[@name='EvsanixLicense' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EvsanixLicense () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object already backs this peer.
			if (Handle != IntPtr.Zero)
				return;

			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='EvsanixLicense']/field[@name='appKey']"
		public unsafe static string AppKey {
			[Register ("getAppKey", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAppKey.()Ljava/lang/String;";
				// A static call, so no instance and no arguments are needed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The Java string is copied into a managed string and its local reference is
				// released; a null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAppKey", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setAppKey.(Ljava/lang/String;)V";
				// NewString makes a local reference (zero for a null value, which Java receives as
				// null).
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Deleted in finally, so the local reference is released even when the Java
					// setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='EvsanixLicense']/field[@name='externalId']"
		public unsafe static string ExternalId {
			[Register ("getExternalId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getExternalId.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setExternalId", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setExternalId.(Ljava/lang/String;)V";
				// Same ownership pattern as the AppKey setter: create the local string reference,
				// call Java, then always delete it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
	}
}
