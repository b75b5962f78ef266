/*
 * Wraps a 24-byte native bit set indexed by Media.MotionState_t and owns that block through
 * m_pNative until ReleaseNative runs. Each constructor allocates the block with Module1.@new(24)
 * and fills it, either by copying another set through bkau or through argh. A finally block frees
 * the block again whenever m_pNative was left null. Every query, indexer and set operation
 * forwards m_pNative, plus the other set's m_pNative or a cast state value, to a Module1 routine,
 * so the managed object keeps no bits of its own. Dispose or the finalizer hands the block to
 * bkat, deletes it and nulls the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace EagleClr
{
    public class NativeMotionStateSet : EagleClr.IBits, IDisposable
    {
        /// <summary>The native build's hook that made the linker keep this class; nothing to keep here.</summary>
        protected static void __ForceLinkerToLink__() { }

        /// <summary>
        /// Null before construction finishes and again after ReleaseNative; non-null only while
        /// this object owns a live 24-byte block.
        /// </summary>
        protected unsafe Eagle.tn * m_pNative;

        /// <summary>
        /// Copies the bits behind a raw native pointer into a fresh block of this object's own, so
        /// the caller keeps ownership of bits.
        /// </summary>
        public unsafe NativeMotionStateSet(Eagle.tn * bits)
        {
            // The 24 here must match the size passed to every Module1.delete in this class,
            // because the block is freed with that explicit size.
            var native = (Eagle.tn *)Module1.@new(24);

            try
            {
                if (native != null)
                {
                    // If bkau throws, the next line is never reached, m_pNative stays null, and
                    // the finally block frees the new block.
                    Module1.bkau((Eagle.Bits *)native, (Eagle.Bits *)bits);
                    m_pNative = native;
                }
                else
                {
                    m_pNative = default(Eagle.tn *);
                }
            }
            finally
            {
                 // This covers both a failed initialisation and a null allocation; on success
                 // m_pNative equals native and the block is kept.
                 if (null == m_pNative)
                {
                    Module1.delete((void *)native, (ulong) 24);
                }
            }
        }

        /// <summary>
        /// Copy constructor: the new set gets its own block holding the same bits, so later changes
        /// to either set do not reach the other; a null argument throws when bits.m_pNative is
        /// read.
        /// </summary>
        public unsafe NativeMotionStateSet(EagleClr.NativeMotionStateSet bits)
        {
            var native = (Eagle.tn *)Module1.@new(24);

            try
            {
                Eagle.tn * this_pNative;

                if (native != null)
                {
                    this_pNative = bits.m_pNative;
                    Module1.bkau((Eagle.Bits *)native, (Eagle.Bits *)this_pNative);
                    m_pNative = native;
                }
                else
                {
                    m_pNative = default(Eagle.tn *);
                }
            }
            finally
            {
                 if (null == m_pNative)
                {
                    Module1.delete((void *)native, (ulong) 24);
                }
            }
        }

        /// <summary>
        /// Creates a set whose block is initialised by argh rather than copied from another set.
        /// </summary>
        public unsafe NativeMotionStateSet()
        {
            var native = (Eagle.tn *)Module1.@new(24);

            try
            {
                if (native != null)
                {
                    // m_pNative takes argh's return value, so a null result from argh also leads
                    // the finally block to free the block.
                    m_pNative = Module1.argh((Eagle.tn *)native);
                }
                else
                {
                    m_pNative = default(Eagle.tn *);
                }
            }
            finally
            {
                 if (null == m_pNative)
                {
                    Module1.delete((void *)native, (ulong) 24);
                }
            }
        }

        #pragma warning disable CA1063
        /// <summary>
        /// Explicit disposal runs ReleaseManaged, which is empty, and then frees the native block;
        /// the finalizer path frees only the native block.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit path reaches ReleaseManaged; the finalizer must not touch other
            // managed objects, whose own finalizers may already have run.
            if (disposing)
            {
                ///<summary>Explicitly disposes of this object.</summary>
                ReleaseManaged();
            }

            // Runs on both paths, so the native block is released whether or not Dispose was
            // called.
            ReleaseNative();
        }

        /// <summary>
        /// The finalizer releases the native block when Dispose was not called.
        /// </summary>
        ~NativeMotionStateSet()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            // Passing true lets ReleaseManaged run before the native block is released.
            Dispose(true);
            // After Dispose the finalizer no longer runs; the native block has already been
            // released.
            GC.SuppressFinalize(this);
        }
        #pragma warning restore CA1063

        void ReleaseManaged()
        {
        }

        /// <summary>
        /// Releases in two steps: bkat on the block, then delete with the same 24 bytes used for
        /// allocation.
        /// </summary>
        unsafe void ReleaseNative()
        {
            var this_pNative = this.m_pNative;

            // The null check and the reset below make a second Dispose, or a finalizer run after
            // Dispose, do nothing, so the block is never deleted twice.
            if (this_pNative != null)
            {
                Module1.bkat((Eagle.Bits *)this_pNative);
                Module1.delete((void *)this_pNative, (ulong) 24);
                this.m_pNative = null;
            }
        }

        /// <summary>
        /// The getter exposes the owned pointer itself; a caller must not free it or keep using it
        /// after Dispose.
        /// </summary>
        public unsafe Eagle.tn * Native
        {
            get { return m_pNative; }
            // The setter leaves m_pNative as it is and passes the current block and the given
            // pointer to cegb, both cast to Eagle.Bits.
            set { Module1.cegb((Eagle.Bits *)m_pNative, (Eagle.Bits *)value); }
        }

        public unsafe Eagle.Bits * NativeBasic
        {
            // Returns whatever bkcw yields for the owned block, typed as the basic Eagle.Bits.
            get { return (Eagle.Bits *)Module1.bkcw((Eagle.tn *)this.m_pNative); }
        }

        /// <summary>
        /// Casts n straight to MotionState_t without any check here, so which indices are accepted
        /// is up to bkdd and bkde.
        /// </summary>
        public virtual unsafe bool this[int n]
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get => Module1.bkdd((Eagle.tn *)this.m_pNative, (Media.MotionState_t)n);
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set => Module1.bkde((Eagle.tn *)this.m_pNative, (Media.MotionState_t)n, value);
        }

        /// <summary>
        /// Same as the int indexer, but takes the managed MotionState and casts its underlying
        /// value to MotionState_t.
        /// </summary>
        public unsafe bool this[GuiClr.App.MotionState n]
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get => Module1.bkdd((Eagle.tn *)this.m_pNative, (Media.MotionState_t)n);
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set => Module1.bkde((Eagle.tn *)this.m_pNative, (Media.MotionState_t)n, value);
        }

        /// <summary>
        /// Each method taking another set reads a.m_pNative, so passing null throws
        /// NullReferenceException before any native call is made.
        /// </summary>
        public unsafe void Set(EagleClr.NativeMotionStateSet a)
        {
            var this_pNative = m_pNative;
            Module1.bkhd(this_pNative, a.m_pNative);
        }

        /// <summary>
        /// Same effect as assigning through the MotionState indexer; both call bkde.
        /// </summary>
        public unsafe void Set(GuiClr.App.MotionState n, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool val)
        {
            var this_pNative = m_pNative;
            Module1.bkde(this_pNative, (Media.MotionState_t)n, val);
        }

        public unsafe void Reset(EagleClr.NativeMotionStateSet a)
        {
            var this_pNative = m_pNative;
            Module1.bkdf(this_pNative, a.m_pNative);
        }

        /// <summary>
        /// This overload passes no second set to bkdf, unlike Reset(a).
        /// </summary>
        public virtual unsafe void Reset()
        {
            var this_pNative = m_pNative;
            Module1.bkdf(this_pNative);
        }

        public unsafe void Flip(EagleClr.NativeMotionStateSet a)
        {
            var this_pNative = m_pNative;
            Module1.bkhd(this_pNative, a.m_pNative);
        }

        public unsafe void Flip(GuiClr.App.MotionState n)
        {
            var this_pNative = m_pNative;
            Module1.bkhd(this_pNative, (Media.MotionState_t)n);
        }

        /// <summary>
        /// Hands both set pointers to bkdd, the routine the indexers use for a single state.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool Test(EagleClr.NativeMotionStateSet a)
        {
            var this_pNative = m_pNative;
            return Module1.bkdd(this_pNative, a.m_pNative);
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool IsSubsetOf(EagleClr.NativeMotionStateSet a)
        {
            var this_pNative = m_pNative;
            return Module1.bkhc(this_pNative, a.m_pNative);
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool IsProperSubsetOf(EagleClr.NativeMotionStateSet a)
        {
            var this_pNative = m_pNative;
            return Module1.bkhb(this_pNative, a.m_pNative);
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool IsSupersetOf(EagleClr.NativeMotionStateSet a)
        {
            var this_pNative = m_pNative;
            return Module1.bkha(this_pNative, a.m_pNative);
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool IsProperSupersetOf(EagleClr.NativeMotionStateSet a)
        {
            var this_pNative = m_pNative;
            return Module1.bkgz(this_pNative, a.m_pNative);
        }

        /// <summary>
        /// Size, NumBlocks and Count each cast the native result to int.
        /// </summary>
        public unsafe int Size
        {
            get { return (int)Module1.bkdc((Eagle.tn *)this.m_pNative); }
        }

        public unsafe int NumBlocks
        {
            get { return (int)Module1.bkdb((Eagle.tn *)this.m_pNative); }
        }

        public unsafe int Count
        {
            get { return (int)Module1.bkda((Eagle.tn *)this.m_pNative); }
        }

        /// <summary>
        /// Any and None each return the bool from their own native routine, bkcz and bkcy.
        /// </summary>
        public unsafe bool Any
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return Module1.bkcz((Eagle.tn *)this.m_pNative); }
        }

        public unsafe bool None
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return Module1.bkcy((Eagle.tn *)this.m_pNative); }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool Equals(object other)
        {
            var this_pNative = m_pNative;

            // The pattern match fails for null and for any object that is not a
            // NativeMotionStateSet, giving false without a native call; MotionStates instances
            // match because they derive from this class.
            return (other is EagleClr.NativeMotionStateSet lhs) &&
                Module1.bkcx(this_pNative, lhs.m_pNative);
        }

        /// <summary>
        /// AndWith, OrWith, XorWith and Subtract change this set's block in place and leave other's
        /// block for the native routine to read.
        /// </summary>
        public unsafe void AndWith(EagleClr.NativeMotionStateSet other)
        {
            var this_pNative = m_pNative;
            Module1.bkgy(this_pNative, other.m_pNative);
        }

        public unsafe void OrWith(EagleClr.NativeMotionStateSet other)
        {
            var this_pNative = m_pNative;
            Module1.bkgx(this_pNative, other.m_pNative);
        }

        public unsafe void XorWith(EagleClr.NativeMotionStateSet other)
        {
            var this_pNative = m_pNative;
            Module1.bkgw(this_pNative, other.m_pNative);
        }

        public unsafe void Subtract(EagleClr.NativeMotionStateSet other)
        {
            var this_pNative = m_pNative;
            Module1.bkgv(this_pNative, other.m_pNative);
        }
    }
}
