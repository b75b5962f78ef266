/*
 * BitSet keeps its bits in a 24-byte native block and holds only a pointer to it (m_pNative). Each
 * constructor allocates the block with Module1.@new and hands it to a Module1 routine, and Dispose
 * later passes it to bkat before Module1.delete frees it. Every query and operation in between
 * forwards m_pNative, and for two-set operations the other set's m_pNative, to one Module1
 * function, so no bit data lives on the managed side. ServerCaps derives from BitSet, adds only an
 * equality operator and constructors that forward to the base, and AuthenticationProgress is a
 * plain holder of counters and a progress value. The expected order is construct, use, then
 * Dispose or finalization; after that m_pNative is null, and any further call passes null to the
 * native side.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using CmnSys;
using EagleClr;
using SystemInfos = CmnSys.SystemInfos;

namespace EagleClr
{
    public partial class BitSet : IBits, IDisposable
    {
        /// <summary>The native build's hook that made the linker keep this class; nothing to keep here.</summary>
        protected static void __ForceLinkerToLink__() { }

        /// <summary>
        /// Owned by this instance: set once by a constructor, cleared by Dispose before the block
        /// is released, and null when the allocation returned null. It is protected, so derived
        /// classes such as ServerCaps see the same pointer.
        /// </summary>
        protected unsafe Eagle.ash* m_pNative;

        ///////////////////////////////////////////////////////////

        public unsafe BitSet(
            /* in */
            Eagle.ash* bits
            )
        {
            // The 24-byte size passed here must match the size given to Module1.delete in the
            // finally block below and in Dispose; changing one without the others frees a block of
            // the wrong size.
            Eagle.ash* pNative = (Eagle.ash*)Module1.@new(24ul);
            // Becomes true only once m_pNative has been assigned, so the finally block frees the
            // new block only when something threw before that point, such as bkau throwing.
            bool have = false;

            try
            {
                // A null allocation raises no exception; the instance is left with a null pointer,
                // and later calls forward that null to Module1.
                if (pNative != null)
                {
                    // The caller's pointer is only passed through to bkau; this instance records
                    // and later frees only pNative, never bits.
                    Module1.bkau((Eagle.Bits*)pNative, (Eagle.Bits*)bits);
                    m_pNative = pNative;
                    have = true;
                }
                else
                {
                    m_pNative = null;
                    have = true;
                }
            }
            finally
            {
                if (!have)
                {
                    Module1.delete(pNative, 24ul);
                }
            }
        }

        ///////////////////////////////////////////////////////////

        public unsafe BitSet(
            /* in */
            BitSet bits
            )
        {
            Eagle.ash* pNative = (Eagle.ash*)Module1.@new(24ul);
            bool have = false;

            try
            {
                if (pNative != null)
                {
                    // Reads the other instance's field directly, so a null bits throws
                    // NullReferenceException here; the finally block then frees pNative because
                    // have is still false.
                    Eagle.ash* pNativeBits = bits.m_pNative;
                    Module1.bkau((Eagle.Bits*)pNative, (Eagle.Bits*)pNativeBits);
                    m_pNative = pNative;
                    have = true;
                }
                else
                {
                    m_pNative = null;
                    have = true;
                }
            }
            finally
            {
                if (!have)
                {
                    Module1.delete(pNative, 24ul);
                }
            }
        }

        ///////////////////////////////////////////////////////////

        public unsafe BitSet()
        {
            Eagle.ash* pNative = (Eagle.ash*)Module1.@new(24ul);
            bool have = false;

            try
            {
                if (pNative != null)
                {
                    // The pointer stored is whatever arts returns, not pNative itself, and Dispose
                    // later hands that returned value to bkat and Module1.delete.
                    m_pNative = Module1.arts(pNative);
                    have = true;
                }
                else
                {
                    m_pNative = null;
                    have = true;
                }
            }
            finally
            {
                if (!have)
                {
                    Module1.delete(pNative, 24ul);
                }
            }
        }

        ///////////////////////////////////////////////////////////

        ~BitSet()
        {
            // Passing false skips the managed branch of Dispose, but the native block is still
            // released.
            Dispose(false);
        }

        ///////////////////////////////////////////////////////////

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose( /* in */
            [MarshalAs(UnmanagedType.U1)]bool disposing
            )
        {
            // The pointer is copied first because the native block is released below on either
            // path.
            Eagle.ash* pNative = m_pNative;

            // This branch is empty, so disposing and finalizing release exactly the same native
            // state.
            if (disposing)
            {
                ////////////////////////////////////
                // dispose managed resources here...
                ////////////////////////////////////
            }

            {
                ///////////////////////////////////////
                // cleanup unmanaged resources here...
                ///////////////////////////////////////

                if (pNative != null)
                {
                    // Clearing the field before the native calls means a second Dispose, or a
                    // finalizer that runs after a Dispose, finds null and does nothing.
                    m_pNative = null;

                    // bkat receives the block before its 24 bytes are returned by delete;
                    // reversing the two calls would hand bkat freed memory.
                    Module1.bkat((Eagle.Bits*)pNative);
                    Module1.delete(pNative, 24ul);
                }
            }
        }

        ///////////////////////////////////////////////////////////

        #region IDisposable "Pattern" Members
        public void Dispose()
        {
            //
            // NOTE: Dispose of all the managed and unmanaged
            //       resources associated with this object.
            //       This method cannot fail.
            //
            Dispose(true);

            //
            // NOTE: This object instance has been disposed,
            //       skip finalization.
            //
            GC.SuppressFinalize(this);
        }
        #endregion

        ///////////////////////////////////////////////////////////

        public unsafe Eagle.ash* Native
        {
            get { return m_pNative; }
            // The setter does not replace m_pNative: it passes the current block and the new value
            // to cegb, so this instance keeps owning, and later freeing, its original block.
            set { Module1.cegb((Eagle.Bits*)m_pNative, (Eagle.Bits*)value); }
        }

        ///////////////////////////////////////////////////////////

        public unsafe Eagle.Bits* NativeBasic
        {
            // Returns bkoa's result for the block, which is a separate value from the raw pointer
            // returned by Native.
            get { return Module1.bkoa(m_pNative); }
        }

        ///////////////////////////////////////////////////////////

        public virtual unsafe bool this[int n]
        {
            // The int is cast to VmsServerCapsOffsets_t with no range check here, so any index is
            // passed straight to bkoh or bkoi.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.bkoh(m_pNative, (SystemInfos.VmsServerCapsOffsets_t)n); }

            [param: MarshalAs(UnmanagedType.U1)]
            set { Module1.bkoi(m_pNative, (SystemInfos.VmsServerCapsOffsets_t)n, value); }
        }

        ///////////////////////////////////////////////////////////

        public unsafe bool this[GuiClr.App.ServerCap n]
        {
            // Uses the same bkoh and bkoi calls as the int indexer after casting, so this[cap] and
            // this[(int)cap] read and write the same bit.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.bkoh(m_pNative, (SystemInfos.VmsServerCapsOffsets_t)n); }

            [param: MarshalAs(UnmanagedType.U1)]
            set { Module1.bkoi(m_pNative, (SystemInfos.VmsServerCapsOffsets_t)n, value); }
        }

        ///////////////////////////////////////////////////////////

        public unsafe void Set(BitSet a)
        {
            // Goes through bkoz, the same call OrWith makes, so Set(a) and OrWith(a) act
            // identically.
            Module1.bkoz(m_pNative, a.m_pNative);
        }

        ///////////////////////////////////////////////////////////

        public unsafe void Set(
            GuiClr.App.ServerCap n,
            [MarshalAs(UnmanagedType.U1)]bool val
            )
        {
            // Same call as the ServerCap indexer's setter.
            Module1.bkoi(m_pNative, (SystemInfos.VmsServerCapsOffsets_t)n, val);
        }

        ///////////////////////////////////////////////////////////

        public unsafe void Reset(BitSet a)
        {
            // Both Reset overloads call bkoj: this one with the other set's block, the
            // parameterless one with this block only.
            Module1.bkoj(m_pNative, a.m_pNative);
        }

        /////////////////////////////////////////////////////

        public virtual unsafe void Reset()
        {
            Module1.bkoj(m_pNative);
        }

        ///////////////////////////////////////////////////////////

        public unsafe void Flip(BitSet a)
        {
            // Both Flip overloads call bkpf, one with another set's block and one with a single
            // capability offset.
            Module1.bkpf(m_pNative, a.m_pNative);
        }

        ///////////////////////////////////////////////////////////

        public unsafe void Flip(GuiClr.App.ServerCap n)
        {
            Module1.bkpf(m_pNative, (SystemInfos.VmsServerCapsOffsets_t)n);
        }

        ///////////////////////////////////////////////////////////

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Test(BitSet a)
        {
            // Calls bkoh with a whole set's block, the same function name the indexers call with a
            // single offset.
            return Module1.bkoh(m_pNative, a.m_pNative);
        }

        ///////////////////////////////////////////////////////////

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSubsetOf(BitSet a)
        {
            // The four subset and superset tests each call their own function, always with this
            // set's block first and the argument's block second.
            return Module1.bkpe(m_pNative, a.m_pNative);
        }

        ///////////////////////////////////////////////////////////

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsProperSubsetOf(BitSet a)
        {
            return Module1.bkpd(m_pNative, a.m_pNative);
        }

        ///////////////////////////////////////////////////////////

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSupersetOf(BitSet a)
        {
            return Module1.bkpc(m_pNative, a.m_pNative);
        }

        ///////////////////////////////////////////////////////////

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsProperSupersetOf(BitSet a)
        {
            return Module1.bkpb(m_pNative, a.m_pNative);
        }

        ///////////////////////////////////////////////////////////

        public unsafe int Size
        {
            // Size, NumBlocks and Count convert the native results to int with an unchecked cast.
            get { return (int)Module1.bkog(m_pNative); }
        }

        ///////////////////////////////////////////////////////////

        public unsafe int NumBlocks
        {
            get { return (int)Module1.bkof(m_pNative); }
        }

        ///////////////////////////////////////////////////////////

        public unsafe int Count
        {
            get { return (int)Module1.bkoe(m_pNative); }
        }

        ///////////////////////////////////////////////////////////

        public unsafe bool Any
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.bkod(m_pNative); }
        }

        ///////////////////////////////////////////////////////////

        public unsafe bool None
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Module1.bkoc(m_pNative); }
        }

        ///////////////////////////////////////////////////////////

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(
            object other
            )
        {
            // The as-cast yields null for null or any object that is not a BitSet, so those
            // compare unequal; a ServerCaps is a BitSet and compares through bkob like any other
            // set.
            BitSet bits = other as BitSet;

            if (bits == null)
                return false;

            return Module1.bkob(m_pNative, bits.m_pNative);
        }

        ///////////////////////////////////////////////////////////

        public unsafe void AndWith(BitSet other)
        {
            Module1.bkpa(m_pNative, other.m_pNative);
        }

        ///////////////////////////////////////////////////////////

        public unsafe void OrWith(BitSet other)
        {
            Module1.bkoz(m_pNative, other.m_pNative);
        }

        ///////////////////////////////////////////////////////////

        public unsafe void XorWith(BitSet other)
        {
            Module1.bkoy(m_pNative, other.m_pNative);
        }

        ///////////////////////////////////////////////////////////

        public unsafe void Subtract(BitSet other)
        {
            Module1.bkox(m_pNative, other.m_pNative);
        }
    };
}

namespace GuiClr
{
    namespace App
    {
        [DefaultMember("Item")]
        public partial class ServerCaps : BitSet
        {
            /// <summary>
            /// Each ServerCaps constructor only forwards to the matching BitSet constructor, so
            /// allocation and ownership work exactly as in the base class.
            /// </summary>
            public unsafe ServerCaps(Eagle.ash* bits)
                : base(bits)
            {
                // do nothing.
            }

            ///////////////////////////////////////////////////////////

            public ServerCaps(ServerCaps bits)
                : base(bits)
            {
                // do nothing.
            }

            ///////////////////////////////////////////////////////////

            public ServerCaps()
                : base()
            {
                // do nothing.
            }

            ///////////////////////////////////////////////////////////

            [return: MarshalAs(UnmanagedType.U1)]
            public static bool operator ==(
                ServerCaps lhs,
                ServerCaps rhs
                )
            {
                // Also covers both operands being null, which returns true.
                if (ReferenceEquals(lhs, rhs)) return true;
                // A null lhs with a non-null rhs is unequal; a non-null lhs with a null rhs goes
                // to Equals, whose as-cast yields null and returns false.
                if (ReferenceEquals(lhs, null)) return false;

                return lhs.Equals(rhs);
            }

            ///////////////////////////////////////////////////////////
            // HACK: Force this assembly to "link" with the base one.
            ///////////////////////////////////////////////////////////
            protected new static void __ForceLinkerToLink__() { BitSet.__ForceLinkerToLink__(); }
        };

        ///////////////////////////////////////////////////////////////

        public class AuthenticationProgress
        {
            /// <summary>
            /// Public mutable fields with no validation; nothing in this class ties progress to the
            /// four counters.
            /// </summary>
            public uint authenticated;
            public uint corrupted;
            public uint unknown;
            public uint total;
            public float progress;
        };
    };
}
