using System;

namespace EagleClr
{
    /// <summary>
    /// Managed class wrapping unmanaged CPP Bits class.
    /// </summary>
    public unsafe class NativeBitSet : IBits, IDisposable
    {
        /// <summary>
        /// Points to a 24-byte native block owned by this object; it is freed by Dispose or the
        /// finalizer.
        /// </summary>
        protected Eagle.NativeBitSetHandle* m_pNative;
        /// <summary>
        /// Constructor which takes in existing Bits class pointer.
        /// </summary>
        public NativeBitSet(Eagle.NativeBitSetHandle* bits)
        {
            // If Construct throws, done stays false and the finally frees the raw block, so no
            // native memory leaks.
            Eagle.NativeBitSetHandle* pEagleBits = (Eagle.NativeBitSetHandle*)Module1.@new(24ul);
            Eagle.NativeBitSetHandle* pConstructed = null;
            bool done = false;
            try 
            {
                if (null != pEagleBits)
                {
                    pEagleBits->Construct(bits);
                    pConstructed = pEagleBits;
                }
                // done is also set when the allocation returns null, leaving m_pNative null.
                done = true;
            }
            finally
            {
                if (!done) Module1.delete(pEagleBits, 24ul);
            }
            // Assigned after the try, so a failed construction never leaves a half-built pointer
            // stored.
            m_pNative = pConstructed;
        }

        /// <summary>
        /// Copy constructor 
        /// </summary>
        /// <param name="bits"></param>
        public NativeBitSet(NativeBitSet bits)
        {
            // Builds its own native copy of the other set's bits, so the two objects never share a
            // block.
            Eagle.NativeBitSetHandle* pEagleBits = (Eagle.NativeBitSetHandle*)Module1.@new(24ul);
            Eagle.NativeBitSetHandle* pConstructed = null;
            bool done = false;
            try
            {
                if (null != pEagleBits)
                {
                    // A null source object throws here, and the finally then frees the new block.
                    pEagleBits->Construct(bits.m_pNative);
                    pConstructed = pEagleBits;
                }
                done = true;
            }
            finally
            {
                if (!done) Module1.delete(pEagleBits, 24ul);
            }
            m_pNative = pConstructed;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public NativeBitSet()
        {
            Eagle.NativeBitSetHandle* pEagleBits = (Eagle.NativeBitSetHandle*)Module1.@new(24ul);
            Eagle.NativeBitSetHandle* pConstructed = null;
            bool done = false;
            try
            {
                if (null != pEagleBits)
                {
                    // The pointer stored is the one ConstructStatic returns, not pEagleBits.
                    pConstructed = pEagleBits->ConstructStatic();
                }
                done = true;
            }
            finally
            {
                if (!done) Module1.delete(pEagleBits, 24ul);
            }
            m_pNative = pConstructed;
        }

        void ReleaseManaged()
        {

        }

        /// <summary>
        /// Destruct must come before delete; the 24-byte size matches the allocation in the
        /// constructors.
        /// </summary>
        void FreeNative()
        {
            Eagle.NativeBitSetHandle* pNative = m_pNative;
            if (null != pNative)
            {
                pNative->Destruct();
                Module1.delete(pNative, 24ul);
                m_pNative = null;
            }
        }

        /// <summary>
        /// Gets/Sets underlying native object.
        /// </summary>
        public Eagle.NativeBitSetHandle* Native
        {
            get { return m_pNative; }
            // Assigns the bits into the existing native block; the block itself is kept, so
            // ownership is unchanged.
            set { m_pNative->Assign(value); }
        }

        /// <summary>
        /// Gets pointer to basic bits object.
        /// </summary>
        public Eagle.Bits* NativeBasic
        {
            get { return m_pNative->Basic(); }
        }

        // indexer

        /// <summary>
        /// Indexer. Passing in bit index and fetching boolean value stored at that index.
        /// </summary>
        /// <param name="n">Bit index.</param>
        /// <returns>Bit value.</returns>
        public virtual bool this[int n]
        {
            // The integer is cast straight to the native coding type, with no range check.
            get { return m_pNative->At((Media.MediaCoding_t)(n)); }
            set { m_pNative->Set((Media.MediaCoding_t)(n), value); }
        }

        /// <summary>
        /// Indexer - allows read and write access to the bits based on enum index.
        /// </summary>
        public bool this[GuiClr.App.MediaCoding n]
        {
            get { return m_pNative->At((Media.MediaCoding_t)(n)); }
            set { m_pNative->Set((Media.MediaCoding_t)(n), value); }
        }

        // functions
        /// <summary>
        /// Copy underlying bits from reference object <i>a</i>.
        /// </summary>
        /// <param name="a">Bits to set.</param>
        public void Set(NativeBitSet a)
        {
            m_pNative->Copy(a.m_pNative);
        }

        /// <summary>
        /// Set bit at index to 1.
        /// </summary>
        /// <param name="n">Bit index.</param>
        /// <param name="val">Bit value.</param>
        public void Set(GuiClr.App.MediaCoding n, bool val)
        {
            m_pNative->Set((Media.MediaCoding_t)n, val);
        }

        /// <summary>
        /// Reset bits to 0.
        /// </summary>
        /// <param name="a">Specified bit index is set to 0.</param>
        public void Reset(NativeBitSet a)
        {
            // Passes the other set to the native Reset, which takes a set argument.
            m_pNative->Reset(a.m_pNative);
        }

        /// <summary>
        /// Reset all bits to 0.
        /// </summary>
        public virtual void Reset()
        {
            m_pNative->Reset();
        }

        /// <summary>
        /// Flip the bits for the bit index provided.
        /// </summary>
        /// <param name="a">Bits referene to flip.</param>
        public void Flip(NativeBitSet a)
        {
            // XOR with the other set toggles every bit that is set in the argument.
            m_pNative->BinaryXor(a.m_pNative);
        }

        /// <summary>
        /// Flip the bits for the bit index provided.
        /// </summary>
        public void Flip(GuiClr.App.MediaCoding n)
        {
            // Toggles only the bit for the given coding.
            m_pNative->Set((Media.MediaCoding_t)n, !m_pNative->At((Media.MediaCoding_t)n));
        }

        /// <summary>
        /// Test specified reference bit value.
        /// </summary>
        /// <param name="a">Bit refence object whose value to test.</param>
        public bool Test(NativeBitSet a)
        {
            // Passes the whole other set to the native At.
            return m_pNative->At(a.m_pNative);
        }

        /// <summary>
        /// Tests whether a subset of the object bits is set.
        /// </summary>
        public bool IsSubsetOf(NativeBitSet a)
        {
            return m_pNative->IsSubset(a.m_pNative);
        }

        /// <summary>
        /// Tests whether a subset of the object bits is set.
        /// </summary>
        public bool IsProperSubsetOf(NativeBitSet a)
        {
            return m_pNative->IsProperSubset(a.m_pNative);
        }

        /// <summary>
        /// Tests whether a superset of the object bits is set.
        /// </summary>
        public bool IsSupersetOf(NativeBitSet a)
        {
            return m_pNative->IsSuperset(a.m_pNative);
        }

        /// <summary>
        /// Tests whether a superset of the object bits is set.
        /// </summary>
        public bool IsProperSupersetOf(NativeBitSet a)
        {
            return m_pNative->IsProperSuperset(a.m_pNative);
        }

        /// <summary>
        /// Gets size, measured in bits, of the objectL bits.
        /// </summary>
        public int Size
        {
            // Count() is the total number of bits; OneCount() in Count gives the set bits. For 8
            // bits with 3 set, Size is 8 and Count is 3.
            get { return (int)m_pNative->Count(); }
        }

        /// <summary>
        /// Gets size, measured by number of internal blocks, of the objectL bits.
        /// </summary>
        public int NumBlocks
        {
            get { return (int)m_pNative->Blocks(); }
        }

        /// <summary>
        /// Gets count, measured by number of bits set, of the objectL bits.
        /// </summary>
        public int Count
        {
            get { return (int)m_pNative->OneCount(); }
        }

        /// <summary>
        /// Gets whether at least one bit is set.
        /// </summary>
        public bool Any
        {
            get { return m_pNative->Any(); }
        }

        /// <summary>
        /// Gets whether no bits are set.
        /// </summary>
        public bool None
        {
            get { return m_pNative->None(); }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of same type.
        /// </summary>
        public override bool Equals(object other)
        {
            // Anything that is not a NativeBitSet, null included, compares unequal.
            if (!(other is NativeBitSet))
            {
                return false;
            }
            // Compares bit contents, not references. GetHashCode is not overridden.
            return m_pNative->IsEqual(((NativeBitSet)other).m_pNative);
        }

        /// <summary>
        /// Binary AND.
        /// </summary>
        public void AndWith(NativeBitSet other)
        {
            // These four operations change this set in place; the argument is only read.
            m_pNative->BinaryAnd(other.m_pNative);
        }

        /// <summary>
        /// Binary OR.
        /// </summary>
        public void OrWith(NativeBitSet other)
        {
            m_pNative->BinaryOr(other.m_pNative);
        }

        /// <summary>
        /// Binary XOR.
        /// </summary>
        public void XorWith(NativeBitSet other)
        {
            m_pNative->BinaryXor (other.m_pNative);
        }

        /// <summary>
        /// Binary substract.
        /// </summary>
        public void Subtract(NativeBitSet other)
        {
            m_pNative->BinarySubtract(other.m_pNative);
        }

        // IDisposable implementation
        #region IDisposable Members

        ~NativeBitSet()
        {
            Dispose(false);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // disposing true also runs the empty ReleaseManaged; native memory is freed on both
            // paths.
            if (disposing)
            {
                ReleaseManaged();
            }
            FreeNative();
        }

        public void Dispose()
        {
            Dispose(true);
            // The native block is already freed, so the finalizer is not needed.
            System.GC.SuppressFinalize(this);
        }

        #endregion // IDisposable Members
    }
}
