/*
 * Wraps a Java class with four Point fields, one per corner, which are exposed as properties that
 * read and write those Java fields directly. Each getter fetches the field's object reference and
 * wraps it as a Point. Each setter creates a temporary local reference to the new Point, stores it
 * in the field and then deletes that temporary reference. There are three constructors: an empty
 * one, one that takes four corners in top-left, top-right, bottom-left, bottom-right order, and a
 * protected one that takes a long handle. All of them follow the same create-then-bind steps and
 * resolve every field and constructor through the static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Recognition {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Quadrilateral']"
	[global::Android.Runtime.Register ("com/evsanix/recognition/Quadrilateral", DoNotGenerateAcw=true)]
	public partial class Quadrilateral : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Quadrilateral']/field[@name='bottom_left']"
		[Register ("bottom_left")]
		public global::Android.Graphics.Point BottomLeft {
			// Every read makes a JNI field access; nothing is cached on the managed side.
			get {
				const string __id = "bottom_left.Landroid/graphics/Point;";
			
		IntPtr __return;
				try {
					// GetObjectValue returns a local reference to the Point currently stored in
					// the Java field.
					__return = _members.InstanceFields.GetObjectValue (__id, this).Handle;
					// TransferLocalRef lets the returned wrapper take ownership of that local
					// reference, so it is not deleted here.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__return, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Writes the Java field directly; a null value stores a null reference.
			set {
				const string __id = "bottom_left.Landroid/graphics/Point;";
			
				// Creates a temporary local reference to the Point, or IntPtr.Zero for null, to
				// pass to SetValue.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					JniObjectReference __value = new JniObjectReference (native_value);
					_members.InstanceFields.SetValue (__id, this, __value);
				} finally {
					// Deletes the temporary reference even if SetValue throws; the Java field
					// keeps its own reference to the object.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Quadrilateral']/field[@name='bottom_right']"
		[Register ("bottom_right")]
		public global::Android.Graphics.Point BottomRight {
			// Same read path as BottomLeft, but for the bottom_right field.
			get {
				const string __id = "bottom_right.Landroid/graphics/Point;";
			
		IntPtr __return;
				try {
					__return = _members.InstanceFields.GetObjectValue (__id, this).Handle;
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__return, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "bottom_right.Landroid/graphics/Point;";
			
				// Same temporary-reference pattern as the BottomLeft setter.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					JniObjectReference __value = new JniObjectReference (native_value);
					_members.InstanceFields.SetValue (__id, this, __value);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Quadrilateral']/field[@name='top_left']"
		[Register ("top_left")]
		public global::Android.Graphics.Point TopLeft {
			// Same read path as BottomLeft, but for the top_left field.
			get {
				const string __id = "top_left.Landroid/graphics/Point;";
			
		IntPtr __return;
				try {
					__return = _members.InstanceFields.GetObjectValue (__id, this).Handle;
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__return, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "top_left.Landroid/graphics/Point;";
			
				// Same temporary-reference pattern as the BottomLeft setter.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					JniObjectReference __value = new JniObjectReference (native_value);
					_members.InstanceFields.SetValue (__id, this, __value);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.recognition']/class[@name='Quadrilateral']/field[@name='top_right']"
		[Register ("top_right")]
		public global::Android.Graphics.Point TopRight {
			// Same read path as BottomLeft, but for the top_right field.
			get {
				const string __id = "top_right.Landroid/graphics/Point;";
			
		IntPtr __return;
				try {
					__return = _members.InstanceFields.GetObjectValue (__id, this).Handle;
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (__return, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "top_right.Landroid/graphics/Point;";
			
				// Same temporary-reference pattern as the BottomLeft setter.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					JniObjectReference __value = new JniObjectReference (native_value);
					_members.InstanceFields.SetValue (__id, this, __value);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Peer-member table for the Java class; the field properties above use it too, and its
		/// static initialization runs before any instance can reach them.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/recognition/Quadrilateral", typeof (global::DraveLix.Android.Recognition.Quadrilateral));
		
		/// <summary>
		/// JNI handle of the Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's managed type and Java class to the base peer machinery.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states who owns it.
		/// </summary>
		protected Quadrilateral (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Quadrilateral () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The key selects the Java constructor that takes no arguments.
			const string __id = "()V";
			
			// A handle that is already set means a Java object already exists for this peer, so no
			// new one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creation runs as StartCreateInstance, then SetHandle, then FinishCreateInstance, in
			// that order.
			try {
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Landroid/graphics/Point;Landroid/graphics/Point;Landroid/graphics/Point;Landroid/graphics/Point;)V", "")]
		public unsafe Quadrilateral (global::Android.Graphics.Point tl, global::Android.Graphics.Point tr, global::Android.Graphics.Point bl, global::Android.Graphics.Point br) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The signature lists four Points, and the argument slots must follow its order.
			const string __id = "(Landroid/graphics/Point;Landroid/graphics/Point;Landroid/graphics/Point;Landroid/graphics/Point;)V";
			
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// The slot order is tl, tr, bl, br, which differs from the order of the property
				// declarations above; each null corner is passed as a null Java reference.
				__args [0] = new JniArgumentValue ((tl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tl).Handle);
				__args [1] = new JniArgumentValue ((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tr).Handle);
				__args [2] = new JniArgumentValue ((bl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bl).Handle);
				__args [3] = new JniArgumentValue ((br == null) ? IntPtr.Zero : ((global::Java.Lang.Object) br).Handle);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps all four corner peers reachable until the Java constructor returns, so
				// their handles in __args stay valid.
				global::System.GC.KeepAlive (tl);
				global::System.GC.KeepAlive (tr);
				global::System.GC.KeepAlive (bl);
				global::System.GC.KeepAlive (br);
			}
		}

		/// <summary>
		/// Protected constructor that passes a raw long handle to the Java "(J)V" constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		protected unsafe Quadrilateral (long handle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(J)V";
			
			// Same early return as the other constructors when a Java object is already bound.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long is passed through unchanged as the only JNI argument.
				__args [0] = new JniArgumentValue (handle);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

	}
}
