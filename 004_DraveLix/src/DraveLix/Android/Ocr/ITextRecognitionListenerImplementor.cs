/*
 * Bridges a Java text-recognition callback to a managed delegate: Java calls DidRecognizeText,
 * which forwards the recognized text to Handler and hands Handler's int back to Java.
 */
using System;
using Android.Runtime;

namespace DraveLix.Android.Ocr {
	/// <summary>
	/// The Java listener behind BarcodePicker.TextRecognition: it answers Java with what the handler returns.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/evsanix/barcodepicker/ocr/TextRecognitionListenerImplementor")]
	internal sealed class ITextRecognitionListenerImplementor : global::Java.Lang.Object, ITextRecognitionListener {

		public ITextRecognitionListenerImplementor () :
				base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/evsanix/barcodepicker/ocr/TextRecognitionListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			// Runs the Java no-argument constructor on the instance the base call allocated; both
			// steps use the same "()V" signature.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
		}

		public TextRecognitionHandler Handler;

		public int DidRecognizeText (global::DraveLix.Android.Ocr.RecognizedText p0)
		{
			var __h = Handler;
			// Reading Handler once into a local means a concurrent reset to null cannot strike
			// between check and call; with no handler Java receives 0.
			return __h != null ? __h (p0) : default (int);
		}
	}
}
