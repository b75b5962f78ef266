using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eagle
{
    /// <summary>
    /// The native media-coding bit set that EagleClr.NativeBitSet owns: a 24-byte block (three
    /// 64-bit blocks, one bit per coding), worked on in place.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public unsafe struct NativeBitSetHandle
    {
        private const int k_blocks = 3;

        private fixed ulong m_blocks[k_blocks];

        public NativeBitSetHandle* Construct(NativeBitSetHandle* source)
        {
            Assign(source);
            fixed (NativeBitSetHandle* self = &this)
                return self;
        }

        public NativeBitSetHandle* ConstructStatic()
        {
            Reset();
            fixed (NativeBitSetHandle* self = &this)
                return self;
        }

        public void Destruct() => Reset();

        public void Assign(NativeBitSetHandle* source)
        {
            for (int i = 0; i < k_blocks; ++i)
                m_blocks[i] = source->m_blocks[i];
        }

        public Bits* Basic()
        {
            fixed (NativeBitSetHandle* self = &this)
                return (Bits*)self;
        }

        public bool At(Media.MediaCoding_t n) => (m_blocks[(int)n / 64] & Bit_(n)) != 0;

        public bool At(NativeBitSetHandle* other) => !Every_(other, (a, b) => (a & b) == 0);

        public void Set(Media.MediaCoding_t n, bool value)
        {
            if (value)
                m_blocks[(int)n / 64] |= Bit_(n);
            else
                m_blocks[(int)n / 64] &= ~Bit_(n);
        }

        /// <summary>
        /// Makes this set hold exactly the given coding, or exactly what the other set holds.
        /// </summary>
        public void Copy(Media.MediaCoding_t n)
        {
            Reset();
            Set(n, true);
        }

        public void Copy(NativeBitSetHandle* other) => Assign(other);

        public void Reset()
        {
            for (int i = 0; i < k_blocks; ++i)
                m_blocks[i] = 0;
        }

        public void Reset(NativeBitSetHandle* other)
        {
            for (int i = 0; i < k_blocks; ++i)
                m_blocks[i] &= ~other->m_blocks[i];
        }

        public bool IsSubset(NativeBitSetHandle* other) => Every_(other, (a, b) => (a & ~b) == 0);

        public bool IsProperSubset(NativeBitSetHandle* other) => IsSubset(other) && !IsEqual(other);

        public bool IsSuperset(NativeBitSetHandle* other) => Every_(other, (a, b) => (b & ~a) == 0);

        public bool IsProperSuperset(NativeBitSetHandle* other) => IsSuperset(other) && !IsEqual(other);

        public bool IsEqual(NativeBitSetHandle* other) => Every_(other, (a, b) => a == b);

        public ulong Count() => 64 * k_blocks;

        public ulong Blocks() => k_blocks;

        public ulong OneCount()
        {
            ulong count = 0;
            for (int i = 0; i < k_blocks; ++i)
                for (ulong bits = m_blocks[i]; bits != 0; bits &= bits - 1)
                    ++count;
            return count;
        }

        public bool Any() => OneCount() != 0;

        public bool None() => OneCount() == 0;

        public void BinaryAnd(NativeBitSetHandle* other)
        {
            for (int i = 0; i < k_blocks; ++i)
                m_blocks[i] &= other->m_blocks[i];
        }

        public void BinaryOr(NativeBitSetHandle* other)
        {
            for (int i = 0; i < k_blocks; ++i)
                m_blocks[i] |= other->m_blocks[i];
        }

        public void BinaryXor(NativeBitSetHandle* other)
        {
            for (int i = 0; i < k_blocks; ++i)
                m_blocks[i] ^= other->m_blocks[i];
        }

        public void BinarySubtract(NativeBitSetHandle* other) => Reset(other);

        private static ulong Bit_(Media.MediaCoding_t n) => 1ul << ((int)n % 64);

        private bool Every_(NativeBitSetHandle* other, System.Func<ulong, ulong, bool> test)
        {
            for (int i = 0; i < k_blocks; ++i)
                if (!test(m_blocks[i], other->m_blocks[i]))
                    return false;
            return true;
        }
    }
}
