// Stand-in for Android.Runtime.XAPeerMembers: Mono.Android's JniPeerMembers.
using System;
using Java.Interop;

namespace Android.Runtime
{
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
            : base (jniPeerTypeName, managedPeerType)
        {
        }

        public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface)
            : base (jniPeerTypeName, managedPeerType, isInterface)
        {
        }
    }
}
