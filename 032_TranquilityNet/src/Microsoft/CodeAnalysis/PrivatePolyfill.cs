/*
 * Declares internal attribute classes: an empty marker class, and two nullable-annotation
 * attributes whose constructors store the byte values they receive in public readonly fields.
 */
#region Polyfill

namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Declares no members or AttributeUsage, so the default usage rules apply.
    /// </summary>
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Property |
        AttributeTargets.Field |
        AttributeTargets.Event |
        AttributeTargets.Parameter |
        AttributeTargets.ReturnValue |
        AttributeTargets.GenericParameter,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute
    {
        /// <summary>
        /// Wraps the single byte in a one-element array, so NullableFlags is an array for both
        /// constructors; for example, g = 1 gives {1}.
        /// </summary>
        public NullableAttribute(byte g) => NullableFlags = new[] {g};
        /// <summary>
        /// Stores the given array reference without copying it; a null argument leaves
        /// NullableFlags null.
        /// </summary>
        public NullableAttribute(byte[] g) => NullableFlags = g;
        public readonly byte[] NullableFlags;
    }


    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Struct |
                    AttributeTargets.Method |
                    AttributeTargets.Interface |
                    AttributeTargets.Delegate,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed partial class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// Stores the one byte given, unchanged.
        /// </summary>
        public NullableContextAttribute(byte g) => Flag = g;
        public readonly byte Flag;
    }
}
#endregion
