// Stand-in for Java.IO.File, the part the binding uses: a file or folder handed to Java (RecognitionContext's working folder).
namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
    }
}
