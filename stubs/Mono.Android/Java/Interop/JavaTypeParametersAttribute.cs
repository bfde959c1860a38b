// Stand-in for Java.Interop's JavaTypeParametersAttribute: names the Java generic parameters of a bound type.
using System;

namespace Java.Interop
{
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute (string [] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string [] TypeParameters { get; }
    }
}
