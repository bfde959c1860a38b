/*
 * Exposes a Java scan-settings class to managed code over JNI. Every member resolves its Java
 * method through the shared static _members table, using an id made of the method name plus its
 * JNI signature, and passes its arguments in a stack-allocated JniArgumentValue array. The
 * constructors and the static Create/CreateWithJson factories obtain a Java instance.
 * GetScanSettings and GetSymbologySettings wrap the Java references they return as managed peers,
 * and the setters pass primitives straight through. Each virtual method is paired with a lazily
 * cached delegate and a static n_ callback, named by its Register attribute, so that Java calls on
 * a managed subclass reach the override.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using Org.Json;

using DraveLix.Android.Recognition;

namespace DraveLix.Android
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']"
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/ScanCaseSettings", DoNotGenerateAcw=true)]
	public class ScanCaseSettings : global::Java.Lang.Object
	{
		/// <summary>
		/// Returns the JNI class handle held by the peer-member table; being internal, it is
		/// visible to other types in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the shared member table, so base-class JNI calls resolve
		/// against this Java class rather than a parent.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

 		/// <summary>
 		/// ThresholdClass and ThresholdType identify this Java class and its managed peer type to
 		/// the base; both are read from _members, so they stay consistent with the lookups below.
 		/// </summary>
 		protected override unsafe global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
 		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java reference; transfer decides whether this peer takes
		/// ownership of the handle or only borrows it.
		/// </summary>
		protected ScanCaseSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One static table for this class, keyed by the JNI class name and this managed type;
		/// every constructor, factory and method below looks up and caches its Java method ids
		/// here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/ScanCaseSettings", typeof (ScanCaseSettings));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/constructor[@name='ScanCaseSettings' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		protected unsafe ScanCaseSettings () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object already backs this peer, so no second one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			// The Java object is allocated for GetType(), the runtime type, so a managed subclass
			// is created as its own Java class; the local reference is handed to this peer.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the allocated object; it must use the same
			// "()V" signature as the allocation step.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/constructor[@name='ScanCaseSettings' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		protected unsafe ScanCaseSettings (global::Org.Json.JSONObject json) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the parameterless constructor when the peer already has a
			// handle.
			if (Handle != IntPtr.Zero)
				return;

			var __args = stackalloc JniArgumentValue [1];
			// A null json is passed to Java as a null reference (IntPtr.Zero) instead of failing
			// on the managed side.
			__args [0] = new JniArgumentValue (json == null ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("(Lorg/json/JSONObject;)V", GetType (), __args).Handle,
					JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/json/JSONObject;)V", this, __args);
			// Keeps json reachable until the Java constructor has finished with its handle.
			GC.KeepAlive (json);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/method[@name='create' and count(parameter)=0]"
		[Register ("create", "()Lcom/evsanix/barcodepicker/ScanCaseSettings;", "")]
		public static unsafe global::DraveLix.Android.ScanCaseSettings Create ()
		{
			// Calls the static Java create() and wraps the returned local reference; a null Java
			// result becomes null, and an object that already has a managed peer gets that peer
			// back.
			return global::Java.Lang.Object.GetObject<global::DraveLix.Android.ScanCaseSettings>(_members.StaticMethods.InvokeObjectMethod ("create.()Lcom/evsanix/barcodepicker/ScanCaseSettings;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/method[@name='createWithJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("createWithJson", "(Lorg/json/JSONObject;)Lcom/evsanix/barcodepicker/ScanCaseSettings;", "")]
		public static unsafe global::DraveLix.Android.ScanCaseSettings CreateWithJson (global::Org.Json.JSONObject json)
		{
			var __args = stackalloc JniArgumentValue [1];
			// As in the JSON constructor, a null json reaches Java as a null reference.
			__args [0] = new JniArgumentValue (json == null ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("createWithJson.(Lorg/json/JSONObject;)Lcom/evsanix/barcodepicker/ScanCaseSettings;", __args);
			var __r = global::Java.Lang.Object.GetObject<global::DraveLix.Android.ScanCaseSettings>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Holds json alive across the native call; the result is stored first so this runs
			// before returning.
			GC.KeepAlive (json);
			return __r;
		}

		/// <summary>
		/// Cached delegate for Java-to-managed dispatch of getScanSettings, built on first request
		/// and reused after that.
		/// </summary>
		static Delegate cb_getScanSettings_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in GetScanSettings' Register attribute; the runtime asks for it when binding
		/// native methods for a managed subclass. The cast fixes the marshal shape: two pointers
		/// and an int in, a reference out.
		/// </summary>
		static Delegate GetGetScanSettings_IHandler ()
		{
			// No lock here: concurrent first calls may each build a delegate, and the last write
			// is kept; the delegates are interchangeable.
			if (cb_getScanSettings_I == null)
				cb_getScanSettings_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetScanSettings_I);
			return cb_getScanSettings_I;
		}

		/// <summary>
		/// Java-side calls land here. The peer for native__this is found without taking ownership
		/// of that borrowed reference, the possibly overridden GetScanSettings runs, and its result
		/// goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetScanSettings_I (IntPtr jnienv, IntPtr native__this, int scanCaseMode)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<ScanCaseSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetScanSettings (scanCaseMode));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/method[@name='getScanSettings' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getScanSettings", "(I)Lcom/evsanix/barcodepicker/ScanSettings;", "GetGetScanSettings_IHandler")]
		public virtual unsafe global::DraveLix.Android.ScanSettings GetScanSettings (int scanCaseMode)
		{
			// The id must match the Java method name and JNI signature exactly (one int in, a
			// ScanSettings reference out), or the method lookup fails.
			const string __id = "getScanSettings.(I)Lcom/evsanix/barcodepicker/ScanSettings;";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (scanCaseMode);
			// Dispatch is virtual when this is exactly ScanCaseSettings and non-virtual for
			// managed subclasses, so an override that calls base does not loop back into itself
			// through Java.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned local reference is transferred into the wrapper, so no separate
			// DeleteLocalRef is needed.
			return global::Java.Lang.Object.GetObject<global::DraveLix.Android.ScanSettings>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Dispatch cache for getSymbologySettings, filled lazily by the handler below.
		/// </summary>
		static Delegate cb_getSymbologySettings_II;
#pragma warning disable 0169
		static Delegate GetGetSymbologySettings_IIHandler ()
		{
			if (cb_getSymbologySettings_II == null)
				cb_getSymbologySettings_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetSymbologySettings_II);
			return cb_getSymbologySettings_II;
		}

		static IntPtr n_GetSymbologySettings_II (IntPtr jnienv, IntPtr native__this, int symbology, int scanCaseMode)
		{
			// Forwards a Java call to the managed GetSymbologySettings, keeping the (symbology,
			// scanCaseMode) order, and returns the result to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<ScanCaseSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetSymbologySettings (symbology, scanCaseMode));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/method[@name='getSymbologySettings' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getSymbologySettings", "(II)Lcom/evsanix/recognition/SymbologySettings;", "GetGetSymbologySettings_IIHandler")]
		public virtual unsafe global::DraveLix.Android.Recognition.SymbologySettings GetSymbologySettings (int symbology, int scanCaseMode)
		{
			const string __id = "getSymbologySettings.(II)Lcom/evsanix/recognition/SymbologySettings;";
			
			// The order must follow the "(II)" signature: symbology first, scanCaseMode second.
			// Both are int, so swapping them would still compile and would silently change the
			// query.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (symbology);
			__args [1] = new JniArgumentValue (scanCaseMode);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The result is wrapped as the SymbologySettings type from the Recognition namespace,
			// matching the return type in the signature.
			return global::Java.Lang.Object.GetObject<global::DraveLix.Android.Recognition.SymbologySettings>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Dispatch cache for setCodeRejectionEnabled; the setters below each follow this same
		/// cache, handler and callback pattern.
		/// </summary>
		static Delegate cb_setCodeRejectionEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetCodeRejectionEnabled_ZHandler ()
		{
			if (cb_setCodeRejectionEnabled_Z == null)
				cb_setCodeRejectionEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetCodeRejectionEnabled_Z);
			return cb_setCodeRejectionEnabled_Z;
		}

		static void n_SetCodeRejectionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			// Void callback: the peer is found without owning native__this, and nothing is
			// returned to Java.
			global::Java.Lang.Object.GetObject<ScanCaseSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetCodeRejectionEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/method[@name='setCodeRejectionEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setCodeRejectionEnabled", "(Z)V", "GetSetCodeRejectionEnabled_ZHandler")]
		public virtual unsafe void SetCodeRejectionEnabled (bool enabled)
		{
			// "(Z)V" means one boolean argument and no result.
			const string __id = "setCodeRejectionEnabled.(Z)V";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			// No local references are created for primitive arguments, so nothing needs releasing
			// afterwards.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setHighDensityModeEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetHighDensityModeEnabled_ZHandler ()
		{
			if (cb_setHighDensityModeEnabled_Z == null)
				cb_setHighDensityModeEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetHighDensityModeEnabled_Z);
			return cb_setHighDensityModeEnabled_Z;
		}

		static void n_SetHighDensityModeEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enable)
		{
			global::Java.Lang.Object.GetObject<ScanCaseSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetHighDensityModeEnabled (enable);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/method[@name='setHighDensityModeEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setHighDensityModeEnabled", "(Z)V", "GetSetHighDensityModeEnabled_ZHandler")]
		public virtual unsafe void SetHighDensityModeEnabled (bool enable)
		{
			const string __id = "setHighDensityModeEnabled.(Z)V";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enable);
			// The flag is sent unchanged; this wrapper keeps no copy of the setting.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setMatrixScanEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetMatrixScanEnabled_ZHandler ()
		{
			if (cb_setMatrixScanEnabled_Z == null)
				cb_setMatrixScanEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMatrixScanEnabled_Z);
			return cb_setMatrixScanEnabled_Z;
		}

		static void n_SetMatrixScanEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Java.Lang.Object.GetObject<ScanCaseSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetMatrixScanEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/method[@name='setMatrixScanEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setMatrixScanEnabled", "(Z)V", "GetSetMatrixScanEnabled_ZHandler")]
		public virtual unsafe void SetMatrixScanEnabled (bool enabled)
		{
			const string __id = "setMatrixScanEnabled.(Z)V";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			// Each call is forwarded immediately, so repeated calls with the same value reach Java
			// every time.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setMaxNumberOfCodesPerFrame_I;
#pragma warning disable 0169
		static Delegate GetSetMaxNumberOfCodesPerFrame_IHandler ()
		{
			if (cb_setMaxNumberOfCodesPerFrame_I == null)
				cb_setMaxNumberOfCodesPerFrame_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxNumberOfCodesPerFrame_I);
			return cb_setMaxNumberOfCodesPerFrame_I;
		}

		static void n_SetMaxNumberOfCodesPerFrame_I (IntPtr jnienv, IntPtr native__this, int maxNumberOfCodesPerFrame)
		{
			global::Java.Lang.Object.GetObject<ScanCaseSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetMaxNumberOfCodesPerFrame (maxNumberOfCodesPerFrame);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/method[@name='setMaxNumberOfCodesPerFrame' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMaxNumberOfCodesPerFrame", "(I)V", "GetSetMaxNumberOfCodesPerFrame_IHandler")]
		public virtual unsafe void SetMaxNumberOfCodesPerFrame (int maxNumberOfCodesPerFrame)
		{
			const string __id = "setMaxNumberOfCodesPerFrame.(I)V";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (maxNumberOfCodesPerFrame);
			// The int is passed unchanged; no range check is made here, so zero or negative values
			// go to Java as they are.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// SetScanningAreaHeight has two Java overloads, "(F)V" and "(FI)V"; each needs its own
		/// cached delegate and callback because JNI treats them as separate methods.
		/// </summary>
		static Delegate cb_setScanningAreaHeight_F;
#pragma warning disable 0169
		static Delegate GetSetScanningAreaHeight_FHandler ()
		{
			if (cb_setScanningAreaHeight_F == null)
				cb_setScanningAreaHeight_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetScanningAreaHeight_F);
			return cb_setScanningAreaHeight_F;
		}

		static void n_SetScanningAreaHeight_F (IntPtr jnienv, IntPtr native__this, float height)
		{
			global::Java.Lang.Object.GetObject<ScanCaseSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetScanningAreaHeight (height);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/method[@name='setScanningAreaHeight' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setScanningAreaHeight", "(F)V", "GetSetScanningAreaHeight_FHandler")]
		public virtual unsafe void SetScanningAreaHeight (float height)
		{
			const string __id = "setScanningAreaHeight.(F)V";
			
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (height);
			// The float goes to Java unchanged; this overload takes no scan case mode.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Dispatch cache for the overload that also takes a scan case mode.
		/// </summary>
		static Delegate cb_setScanningAreaHeight_FI;
#pragma warning disable 0169
		static Delegate GetSetScanningAreaHeight_FIHandler ()
		{
			if (cb_setScanningAreaHeight_FI == null)
				cb_setScanningAreaHeight_FI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFI_V) n_SetScanningAreaHeight_FI);
			return cb_setScanningAreaHeight_FI;
		}

		static void n_SetScanningAreaHeight_FI (IntPtr jnienv, IntPtr native__this, float height, int scanCaseMode)
		{
			global::Java.Lang.Object.GetObject<ScanCaseSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetScanningAreaHeight (height, scanCaseMode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/method[@name='setScanningAreaHeight' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='int']]"
		[Register ("setScanningAreaHeight", "(FI)V", "GetSetScanningAreaHeight_FIHandler")]
		public virtual unsafe void SetScanningAreaHeight (float height, int scanCaseMode)
		{
			const string __id = "setScanningAreaHeight.(FI)V";
			
			var __args = stackalloc JniArgumentValue [2];
			// Height first, then scanCaseMode, matching "(FI)".
			__args [0] = new JniArgumentValue (height);
			__args [1] = new JniArgumentValue (scanCaseMode);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// SetSymbologyEnabled is likewise bound twice: "(IZ)V" without a mode and "(IZI)V" with
		/// one.
		/// </summary>
		static Delegate cb_setSymbologyEnabled_IZ;
#pragma warning disable 0169
		static Delegate GetSetSymbologyEnabled_IZHandler ()
		{
			if (cb_setSymbologyEnabled_IZ == null)
				cb_setSymbologyEnabled_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_V) n_SetSymbologyEnabled_IZ);
			return cb_setSymbologyEnabled_IZ;
		}

		static void n_SetSymbologyEnabled_IZ (IntPtr jnienv, IntPtr native__this, int symbology, bool enabled)
		{
			global::Java.Lang.Object.GetObject<ScanCaseSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetSymbologyEnabled (symbology, enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/method[@name='setSymbologyEnabled' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='boolean']]"
		[Register ("setSymbologyEnabled", "(IZ)V", "GetSetSymbologyEnabled_IZHandler")]
		public virtual unsafe void SetSymbologyEnabled (int symbology, bool enabled)
		{
			const string __id = "setSymbologyEnabled.(IZ)V";
			
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (symbology);
			__args [1] = new JniArgumentValue (enabled);
			// Uses the two-argument signature, so the Java overload without a scan case mode is
			// called.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Dispatch cache for the three-argument overload with a scan case mode.
		/// </summary>
		static Delegate cb_setSymbologyEnabled_IZI;
#pragma warning disable 0169
		static Delegate GetSetSymbologyEnabled_IZIHandler ()
		{
			if (cb_setSymbologyEnabled_IZI == null)
				cb_setSymbologyEnabled_IZI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZI_V) n_SetSymbologyEnabled_IZI);
			return cb_setSymbologyEnabled_IZI;
		}

		static void n_SetSymbologyEnabled_IZI (IntPtr jnienv, IntPtr native__this, int symbology, bool enabled, int scanCaseMode)
		{
			global::Java.Lang.Object.GetObject<ScanCaseSettings> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetSymbologyEnabled (symbology, enabled, scanCaseMode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.barcodepicker']/class[@name='ScanCaseSettings']/method[@name='setSymbologyEnabled' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='int']]"
		[Register ("setSymbologyEnabled", "(IZI)V", "GetSetSymbologyEnabled_IZIHandler")]
		public virtual unsafe void SetSymbologyEnabled (int symbology, bool enabled, int scanCaseMode)
		{
			const string __id = "setSymbologyEnabled.(IZI)V";
			
			// Three slots, in the order symbology, enabled, scanCaseMode, as "(IZI)" requires; the
			// two ints sit apart, so they cannot be confused by position with the boolean.
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (symbology);
			__args [1] = new JniArgumentValue (enabled);
			__args [2] = new JniArgumentValue (scanCaseMode);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		
	}
}
