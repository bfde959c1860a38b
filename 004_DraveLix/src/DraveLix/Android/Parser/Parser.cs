/*
 * Wraps a Java parser object; only the JNI plumbing is declared, so this type carries the
 * reference and nothing more.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DraveLix.Android.Parser {
	/// <summary>
	/// Parses the data of a barcode in a given format.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/parser/Parser", DoNotGenerateAcw=true)]
	public class Parser : global::Java.Lang.Object {
		/// <summary>
		/// One table per type, shared by all instances, caches the Java class and member lookups by
		/// JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/parser/Parser", typeof (Parser));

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
		/// Wraps an existing Java reference; transfer decides whether it is adopted.
		/// </summary>
		protected Parser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
