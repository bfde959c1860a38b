/*
 * A delegate with the DidRecognizeText shape: a RecognizedText in, an int out.
 */
using Java.Interop;
using Android.Runtime;

namespace DraveLix.Android.Ocr {
	public delegate int TextRecognitionHandler (RecognizedText p0);
}
