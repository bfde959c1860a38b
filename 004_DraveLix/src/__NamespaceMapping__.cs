/*
 * Declares internal delegate types, one per distinct native callback signature, for calls from
 * Java into this assembly. Each takes the JNIEnv pointer and the receiving object or class handle
 * first, then the Java arguments in order.
 */
using System;

// The native-callback delegate types that the binding generator writes into every binding assembly:
// _JniMarshal_PP<parameters>_<return>, one letter a JNI type (L an object reference, I int, J long,
// Z boolean, F float, V void). The two leading P are the JNIEnv and the Java instance or class.
// (_JniMarshal_PPIJF_V stands in TorsaNex.cs.)
internal delegate void _JniMarshal_PPFFFF_V (IntPtr jnienv, IntPtr klass, float p0, float p1, float p2, float p3);
/// <summary>
/// By the naming scheme, PPFFF_V takes three floats and returns void, so the letters between PP and
/// the underscore match the p0..pN parameters one for one.
/// </summary>
internal delegate void _JniMarshal_PPFFF_V (IntPtr jnienv, IntPtr klass, float p0, float p1, float p2);
internal delegate void _JniMarshal_PPFF_V (IntPtr jnienv, IntPtr klass, float p0, float p1);
internal delegate void _JniMarshal_PPFI_V (IntPtr jnienv, IntPtr klass, float p0, int p1);
internal delegate void _JniMarshal_PPF_V (IntPtr jnienv, IntPtr klass, float p0);
internal delegate void _JniMarshal_PPIIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3);
internal delegate void _JniMarshal_PPIIJ_V (IntPtr jnienv, IntPtr klass, int p0, int p1, long p2);
/// <summary>
/// An L after the underscore makes the return an IntPtr, so the callback hands Java back an object
/// reference handle and not a managed object.
/// </summary>
internal delegate IntPtr _JniMarshal_PPII_L (IntPtr jnienv, IntPtr klass, int p0, int p1);
internal delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);
internal delegate void _JniMarshal_PPIJ_V (IntPtr jnienv, IntPtr klass, int p0, long p1);
/// <summary>
/// An L parameter arrives as a raw IntPtr handle (p1 here), not as a managed object.
/// </summary>
internal delegate void _JniMarshal_PPIL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
/// <summary>
/// A Z in the return position maps to a C# bool.
/// </summary>
internal delegate bool _JniMarshal_PPIL_Z (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
internal delegate void _JniMarshal_PPIZI_V (IntPtr jnienv, IntPtr klass, int p0, bool p1, int p2);
internal delegate void _JniMarshal_PPIZ_V (IntPtr jnienv, IntPtr klass, int p0, bool p1);
internal delegate IntPtr _JniMarshal_PPI_L (IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPJ_V (IntPtr jnienv, IntPtr klass, long p0);
internal delegate void _JniMarshal_PPLF_V (IntPtr jnienv, IntPtr klass, IntPtr p0, float p1);
internal delegate void _JniMarshal_PPLIIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, IntPtr p3);
/// <summary>
/// Worked example: PPLII_I is (env, handle, object p0, int p1, int p2) and returns int.
/// </summary>
internal delegate int _JniMarshal_PPLII_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
/// <summary>
/// J maps to long, the 64-bit JNI integer.
/// </summary>
internal delegate int _JniMarshal_PPLJ_I (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
internal delegate IntPtr _JniMarshal_PPLJ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
internal delegate void _JniMarshal_PPLJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
internal delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPZL_V (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1);
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
/// <summary>
/// Nothing between PP and the underscore means there are no Java arguments, only the env and the
/// handle.
/// </summary>
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
