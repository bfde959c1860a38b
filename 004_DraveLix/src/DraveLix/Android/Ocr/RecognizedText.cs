/*
 * Gives managed code a typed wrapper over a Java recognized-text object; the shared _members table
 * resolves its Java class and members, and the protected constructor wraps a reference that Java
 * hands over.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Ocr {
	/// <summary>
	/// Text that the picker's OCR recognized.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/ocr/RecognizedText", DoNotGenerateAcw=true)]
	public class RecognizedText : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/barcodepicker/ocr/RecognizedText", typeof (RecognizedText));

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
		/// transfer says whether this wrapper takes ownership of javaReference.
		/// </summary>
		protected RecognizedText (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
