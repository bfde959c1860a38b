/*
 * Wraps a Java scanner session whose getters return lists of Barcode objects and a last processed
 * frame id, alongside clear, list conversion and release operations. Unlike the sealed scanner,
 * each member here is virtual and registered with a connector: a static delegate cache (cb_...), a
 * factory that builds the delegate on first request, and an n_... callback that Java invokes,
 * which finds the managed peer and calls the virtual member. Managed calls go the other way,
 * through the shared _members table into the Java method. Lists cross the boundary as
 * java.util.List handles wrapped by JavaList.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']"
	[global::Android.Runtime.Register ("com/evsanix/recognition/BarcodeScannerSession", DoNotGenerateAcw=true)]
	public class BarcodeScannerSession : NativeHandle {
		/// <summary>
		/// Raw JNI class handle for the Java session class, from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One table per type, shared by all instances and by every member below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/recognition/BarcodeScannerSession", typeof (BarcodeScannerSession));

		/// <summary>
		/// Protected, so only this class and subclasses wrap an existing Java reference; transfer
		/// decides whether the new wrapper owns it.
		/// </summary>
		protected BarcodeScannerSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the getAllRecognizedCodes connector; it stays null until the factory
		/// below first runs.
		/// </summary>
		static Delegate cb_getAllRecognizedCodes;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AllRecognizedCodes, which is how the runtime finds
		/// this factory; the delegate is built once and then reused. The 0169 suppression around it
		/// covers members the compiler reports as never used.
		/// </summary>
		static Delegate GetGetAllRecognizedCodesHandler ()
		{
			if (cb_getAllRecognizedCodes == null)
				cb_getAllRecognizedCodes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAllRecognizedCodes);
			return cb_getAllRecognizedCodes;
		}

		static IntPtr n_GetAllRecognizedCodes (IntPtr jnienv, IntPtr native__this)
		{
			// Called from Java: finds the managed peer with DoNotTransfer, so Java keeps ownership
			// of native__this, reads the virtual property so a managed override is honoured, and
			// returns the list as a new local JNI reference.
			return global::Android.Runtime.JavaList<DraveLix.Android.Recognition.Barcode>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AllRecognizedCodes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='getAllRecognizedCodes' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<DraveLix.Android.Recognition.Barcode> AllRecognizedCodes {
			[Register ("getAllRecognizedCodes", "()Ljava/util/List;", "GetGetAllRecognizedCodesHandler")]
			get {
				const string __id = "getAllRecognizedCodes.()Ljava/util/List;";
				// InvokeVirtualObjectMethod dispatches on the Java object, and TransferLocalRef
				// lets the JavaList wrapper take over the returned local reference.
				return global::Android.Runtime.JavaList<DraveLix.Android.Recognition.Barcode>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the frame-id connector, filled on first use by the factory below.
		/// </summary>
		static Delegate cb_getLastProcessedFrameId;
#pragma warning disable 0169
		static Delegate GetGetLastProcessedFrameIdHandler ()
		{
			if (cb_getLastProcessedFrameId == null)
				cb_getLastProcessedFrameId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLastProcessedFrameId);
			return cb_getLastProcessedFrameId;
		}

		static long n_GetLastProcessedFrameId (IntPtr jnienv, IntPtr native__this)
		{
			// A primitive long needs no conversion, so the managed value goes straight back to
			// Java.
			return global::Java.Lang.Object.GetObject<DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LastProcessedFrameId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='getLastProcessedFrameId' and count(parameter)=0]"
		public virtual unsafe long LastProcessedFrameId {
			[Register ("getLastProcessedFrameId", "()J", "GetGetLastProcessedFrameIdHandler")]
			get {
				const string __id = "getLastProcessedFrameId.()J";
				// J in the signature is the JNI long, which matches the 64-bit C# long returned
				// here.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		/// <summary>
		/// Connector cache for NewlyLocalizedCodes, following the same pattern as the
		/// AllRecognizedCodes pair.
		/// </summary>
		static Delegate cb_getNewlyLocalizedCodes;
#pragma warning disable 0169
		static Delegate GetGetNewlyLocalizedCodesHandler ()
		{
			if (cb_getNewlyLocalizedCodes == null)
				cb_getNewlyLocalizedCodes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNewlyLocalizedCodes);
			return cb_getNewlyLocalizedCodes;
		}

		static IntPtr n_GetNewlyLocalizedCodes (IntPtr jnienv, IntPtr native__this)
		{
			// Same peer lookup and list conversion as n_GetAllRecognizedCodes, applied to the
			// newly localized codes.
			return global::Android.Runtime.JavaList<DraveLix.Android.Recognition.Barcode>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NewlyLocalizedCodes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='getNewlyLocalizedCodes' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<DraveLix.Android.Recognition.Barcode> NewlyLocalizedCodes {
			[Register ("getNewlyLocalizedCodes", "()Ljava/util/List;", "GetGetNewlyLocalizedCodesHandler")]
			get {
				const string __id = "getNewlyLocalizedCodes.()Ljava/util/List;";
				// Newly localized and newly recognized codes come from separate Java getters; this
				// wrapper neither combines nor filters them.
				return global::Android.Runtime.JavaList<DraveLix.Android.Recognition.Barcode>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNewlyRecognizedCodes;
#pragma warning disable 0169
		static Delegate GetGetNewlyRecognizedCodesHandler ()
		{
			if (cb_getNewlyRecognizedCodes == null)
				cb_getNewlyRecognizedCodes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNewlyRecognizedCodes);
			return cb_getNewlyRecognizedCodes;
		}

		static IntPtr n_GetNewlyRecognizedCodes (IntPtr jnienv, IntPtr native__this)
		{
			// Same callback shape as the other list getters: peer lookup without ownership,
			// virtual read, list returned as a local reference.
			return global::Android.Runtime.JavaList<DraveLix.Android.Recognition.Barcode>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NewlyRecognizedCodes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='getNewlyRecognizedCodes' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<DraveLix.Android.Recognition.Barcode> NewlyRecognizedCodes {
			[Register ("getNewlyRecognizedCodes", "()Ljava/util/List;", "GetGetNewlyRecognizedCodesHandler")]
			get {
				const string __id = "getNewlyRecognizedCodes.()Ljava/util/List;";
				// Wraps the Java list of newly recognized codes; ownership of the local reference
				// moves to the wrapper.
				return global::Android.Runtime.JavaList<DraveLix.Android.Recognition.Barcode>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_clear;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is an Action rather than a Func because clear returns void; it takes only
		/// the JNI environment and the Java this pointer.
		/// </summary>
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards a call arriving from Java to the virtual managed Clear, so an override in a
			// subclass runs.
			global::Java.Lang.Object.GetObject<DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Clear ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			const string __id = "clear.()V";
			// clear takes no arguments, so null is passed in place of an argument buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_convertNativeToJavaBarcodeList_J;
#pragma warning disable 0169
		/// <summary>
		/// The _J suffix stands for the single long parameter and is part of the connector name in
		/// the Register attribute.
		/// </summary>
		static Delegate GetConvertNativeToJavaBarcodeList_JHandler ()
		{
			if (cb_convertNativeToJavaBarcodeList_J == null)
				cb_convertNativeToJavaBarcodeList_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_ConvertNativeToJavaBarcodeList_J);
			return cb_convertNativeToJavaBarcodeList_J;
		}

		static IntPtr n_ConvertNativeToJavaBarcodeList_J (IntPtr jnienv, IntPtr native__this, long array)
		{
			// The long argument from Java reaches the managed method unchanged, and the resulting
			// list goes back to Java as a local JNI reference.
			return global::Android.Runtime.JavaList<DraveLix.Android.Recognition.Barcode>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ConvertNativeToJavaBarcodeList (array));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='convertNativeToJavaBarcodeList' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("convertNativeToJavaBarcodeList", "(J)Ljava/util/List;", "GetConvertNativeToJavaBarcodeList_JHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<DraveLix.Android.Recognition.Barcode> ConvertNativeToJavaBarcodeList (long array)
		{
			const string __id = "convertNativeToJavaBarcodeList.(J)Ljava/util/List;";
			var __args = stackalloc JniArgumentValue [1];
			// Passed as a JNI long without any check; what the value refers to is interpreted on
			// the Java side.
			__args [0] = new JniArgumentValue (array);
			return global::Android.Runtime.JavaList<DraveLix.Android.Recognition.Barcode>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_release_J;
#pragma warning disable 0169
		/// <summary>
		/// Release connector, letting Java reach a managed override of Release through n_Release_J.
		/// </summary>
		static Delegate GetRelease_JHandler ()
		{
			if (cb_release_J == null)
				cb_release_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Release_J);
			return cb_release_J;
		}

		static void n_Release_J (IntPtr jnienv, IntPtr native__this, long handle)
		{
			// Dispatches to the virtual managed Release, with the handle passed through unchanged.
			global::Java.Lang.Object.GetObject<DraveLix.Android.Recognition.BarcodeScannerSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Release (handle);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='BarcodeScannerSession']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("release", "(J)V", "GetRelease_JHandler")]
		protected override unsafe void Release (long handle)
		{
			const string __id = "release.(J)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (handle);
			// Virtual invocation on the Java object with the handle as its one long argument.
			// Unlike the scanner's Release, subclasses can override this one further because the
			// class is not sealed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
