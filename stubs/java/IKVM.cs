// Stand-in for the IKVM runtime (java.lang.Object and the IKVM attributes that compiled Java classes carry).
// IKVM is not served by any registry here; this plain stand-in only lets 008's Keyword build and run.
using System;

namespace java.lang
{
    public class Object
    {
        public override string ToString()
        {
            return GetType().FullName + "@" + GetHashCode().ToString("x");
        }
    }
}

namespace IKVM.Attributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
    public sealed class SourceFileAttribute : Attribute
    {
        public SourceFileAttribute(string file) { SourceFile = file; }
        public string SourceFile { get; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class LineNumberTableAttribute : Attribute
    {
        public LineNumberTableAttribute(ushort lineno) { LineNumber = lineno; }
        public ushort LineNumber { get; }
    }
}

namespace IKVM.Runtime
{
    public static class ByteCodeHelper
    {
    }
}
