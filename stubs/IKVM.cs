// Stand-in for the IKVM runtime that the converted code was built against: the IKVM.Attributes markers
// (metadata only, nothing reads them), the IKVM.Runtime and java.lang.reflect namespaces that files import,
// and ikvm.runtime.Util.mapException, which gives the Java exception a .NET exception stands for.
namespace IKVM.Attributes
{
    using System;

    [Flags]
    public enum Modifiers
    {
        Public = 0x0001,
        Super = 0x0020,
        Bridge = 0x0040,
        Synthetic = 0x1000
    }

    public sealed class LineNumberTableAttribute : Attribute
    {
        public LineNumberTableAttribute(int line) { }

        public LineNumberTableAttribute(byte[] table) { }
    }

    public sealed class SourceFileAttribute : Attribute
    {
        public SourceFileAttribute(string file) { }
    }

    public sealed class ModifiersAttribute : Attribute
    {
        public ModifiersAttribute(Modifiers modifiers) { }
    }

    public sealed class ImplementsAttribute : Attribute
    {
        public ImplementsAttribute(string[] interfaces) { }
    }

    public sealed class SignatureAttribute : Attribute
    {
        public SignatureAttribute(string signature) { }
    }

    public sealed class HideFromJavaAttribute : Attribute
    {
    }
}

namespace IKVM.Runtime
{
}

namespace java.lang.reflect
{
}

namespace ikvm.runtime
{
    public static class Util
    {
        /// <summary>
        /// A Java exception stays itself; a .NET exception becomes the java.lang.Exception it stands
        /// for, or a java.lang.Error when the runtime itself failed (memory, stack).
        /// </summary>
        public static System.Exception mapException(System.Exception x)
        {
            if (x is java.lang.Exception || x is java.lang.Error)
            {
                return x;
            }
            if (x is System.OutOfMemoryException || x is System.InsufficientExecutionStackException)
            {
                return new java.lang.Error(x.Message);
            }
            return new java.lang.Exception(x.Message);
        }
    }
}
