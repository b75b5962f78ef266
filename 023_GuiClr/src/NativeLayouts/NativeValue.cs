/*
 * Mirrors a 16-byte native type so that copying and destroying it both go through Module1.
 */
namespace NativeLayouts
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Size=16 makes the struct 16 bytes, although its one declared field covers only the first 8.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size=16)]
    internal struct NativeValue
    {
        // Fields
        private long m_data;
        
        // Methods
        [SpecialName]
        public static unsafe void CopyConstructValue(NativeValue* target, NativeValue* source)
        {
            Module1.CopyNativeValue(target, source);
        }
        
        [SpecialName]
        public static unsafe void DestroyValue(NativeValue* value)
        {
            Module1.DestroyNativeValue(value);
        }
    }
}
