/*
 * Binds the Java OCR listener: didRecognizeText receives a RecognizedText and must return an int,
 * since the descriptor ends in I, which is the same shape as the TextRecognitionHandler delegate.
 */
using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android.Ocr {
	[global::Android.Runtime.Register ("com/evsanix/barcodepicker/ocr/TextRecognitionListener", "", "DraveLix.Android.Ocr.ITextRecognitionListenerInvoker")]
	public interface ITextRecognitionListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		[global::Android.Runtime.Register ("didRecognizeText", "(Lcom/evsanix/barcodepicker/ocr/RecognizedText;)I", "GetDidRecognizeText_Lcom_evsanix_barcodepicker_ocr_RecognizedText_Handler:DraveLix.Android.Ocr.ITextRecognitionListenerInvoker, TorsaNex")]
		int DidRecognizeText (global::DraveLix.Android.Ocr.RecognizedText p0);
	}
}
