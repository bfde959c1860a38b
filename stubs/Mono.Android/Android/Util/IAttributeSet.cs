// Stand-in for Android.Util.IAttributeSet: the attributes of a view in a layout file (android.util.AttributeSet).
using Android.Runtime;

namespace Android.Util
{
    [Register ("android/util/AttributeSet", "", "Android.Util.IAttributeSetInvoker")]
    public partial interface IAttributeSet : IJavaObject
    {
    }
}
