// Stand-in for Android.Runtime.JniHandleOwnership: who releases a JNI reference handed to a peer.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
    }
}
