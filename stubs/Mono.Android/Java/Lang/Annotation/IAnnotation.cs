// Stand-in for Java.Lang.Annotation.IAnnotation: java.lang.annotation.Annotation (the namespace that Native.ImageContext.cs imports).
using Android.Runtime;

namespace Java.Lang.Annotation
{
    [Register ("java/lang/annotation/Annotation", "", "Java.Lang.Annotation.IAnnotationInvoker")]
    public partial interface IAnnotation : IJavaObject
    {
    }
}
