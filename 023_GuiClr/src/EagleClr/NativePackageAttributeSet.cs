/*
 * Wraps a 24-byte native bit set indexed by CmnSys.Packages.VmsPackageAttributesOffsets_t and owns
 * it through m_pNative. Each constructor allocates the block with Module1.@new(24) and initialises
 * it through cebe when copying or argf when empty. The initialiser's return value is stored in
 * m_pNative, and a finally block deletes the allocation when that value is null. Queries and set
 * operations pass m_pNative, and another set's m_pNative or a cast attribute, to Module1 routines.
 * Disposal or finalisation calls bkav on the block, deletes it and nulls the pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EagleClr
{
    public class NativePackageAttributeSet : EagleClr.IBits, IDisposable
    {
        /// <summary>The native build's hook that made the linker keep this class; nothing to keep here.</summary>
        protected static void __ForceLinkerToLink__() { }

        /// <summary>
        /// Null before construction completes and after ReleaseNative; otherwise it points at the
        /// block this object allocated and must free.
        /// </summary>
        protected unsafe Eagle.ts * m_pNative;

        /// <summary>
        /// Copies the bits from a caller-owned native set into a new block that this object owns.
        /// </summary>
        public unsafe NativePackageAttributeSet(Eagle.ts * bits)
        {
            // This 24 must stay equal to the size in each Module1.delete below, since deletion is
            // sized.
            var native = (Eagle.ts *)Module1.@new(24);

            try
            {
                if (native != null)
                {
                    // cebe initialises the new block from bits and returns the pointer that
                    // becomes m_pNative; if it throws or returns null, the finally block deletes
                    // the allocation.
                    m_pNative = Module1.cebe((Eagle.ts *)native, bits);
                }
                else
                {
                    m_pNative = default(Eagle.ts *);
                }
            }
            finally
            {
                 // Catches both a failed initialisation and a null allocation; on success the
                 // block stays owned by this object.
                 if (null == m_pNative)
                {
                    Module1.delete((void *)native, (ulong) 24);
                }
            }
        }

        /// <summary>
        /// Copy constructor: the copy gets a separate block with the same bits, and a null argument
        /// throws when bits.m_pNative is read.
        /// </summary>
        public unsafe NativePackageAttributeSet(EagleClr.NativePackageAttributeSet bits)
        {
            var native = (Eagle.ts *)Module1.@new(24);

            try
            {
                if (native != null)
                {
                    m_pNative = Module1.cebe((Eagle.ts *)native, bits.m_pNative);
                }
                else
                {
                    m_pNative = default(Eagle.ts *);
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
        /// Creates a set whose block is prepared by argf instead of copied from another set.
        /// </summary>
        public unsafe NativePackageAttributeSet()
        {
            var native = (Eagle.ts *)Module1.@new(24);

            try
            {
                if (native != null)
                {
                    m_pNative = Module1.argf((Eagle.ts *)native);
                }
                else
                {
                    m_pNative = default(Eagle.ts *);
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
        /// Explicit disposal calls ReleaseManaged and then ReleaseNative; the finalizer path releases
        /// only the native block.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // ReleaseManaged runs only on the explicit path, not from the finalizer.
            if (disposing)
            {
                ///<summary>Explicitly disposes of this object.</summary>
                ReleaseManaged();
            }

            // Runs on both paths, so the block is released even when Dispose is never called.
            ReleaseNative();
        }

        ~NativePackageAttributeSet()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running, since Dispose(true) has already released the
            // block.
            GC.SuppressFinalize(this);
        }
        #pragma warning restore CA1063

        void ReleaseManaged()
        {
        }

        /// <summary>
        /// Calls bkav on the block and then deletes it with the 24 bytes used to allocate it.
        /// </summary>
        unsafe void ReleaseNative()
        {
            var this_pNative = this.m_pNative;

            // Nulling m_pNative below makes a repeated Dispose, or a later finalizer run, skip the
            // release, so the block is freed only once.
            if (this_pNative != null)
            {
                Module1.bkav(this_pNative);
                Module1.delete((void *)this_pNative, (ulong) 24);
                this.m_pNative = null;
            }
        }

        /// <summary>
        /// The getter hands out the owned pointer; it stays valid only until Dispose.
        /// </summary>
        public unsafe Eagle.ts * Native
        {
            get { return m_pNative; }
            // The setter keeps m_pNative and passes both it and value, cast to Eagle.Bits, to
            // cegb.
            set { Module1.cegb((Eagle.Bits *)m_pNative, (Eagle.Bits *)value); }
        }

        public unsafe Eagle.Bits * NativeBasic
        {
            // Returns the Eagle.Bits pointer that bkcm gives for the owned block.
            get { return (Eagle.Bits *)Module1.bkcm((Eagle.ts *)this.m_pNative); }
        }

        /// <summary>
        /// Casts n straight to VmsPackageAttributesOffsets_t without any check here, so bkcs and
        /// bkct decide which offsets are valid.
        /// </summary>
        public virtual unsafe bool this[int n]
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get => Module1.bkcs((Eagle.ts *)this.m_pNative, (CmnSys.Packages.VmsPackageAttributesOffsets_t)n);
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set => Module1.bkct((Eagle.ts *)this.m_pNative, (CmnSys.Packages.VmsPackageAttributesOffsets_t)n, value);
        }

        /// <summary>
        /// Same as the int indexer, but keyed by the managed PackageAttribute value.
        /// </summary>
        public unsafe bool this[GuiClr.App.PackageAttribute n]
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get => Module1.bkcs((Eagle.ts *)this.m_pNative, (CmnSys.Packages.VmsPackageAttributesOffsets_t)n);
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set => Module1.bkct((Eagle.ts *)this.m_pNative, (CmnSys.Packages.VmsPackageAttributesOffsets_t)n, value);
        }

        /// <summary>
        /// Calls bkgo, the same routine OrWith uses; a null argument throws when a.m_pNative is
        /// read.
        /// </summary>
        public unsafe void Set(EagleClr.NativePackageAttributeSet a)
        {
            var this_pNative = m_pNative;
            Module1.bkgo(this_pNative, a.m_pNative);
        }

        /// <summary>
        /// Same effect as assigning through the PackageAttribute indexer, since both call bkct.
        /// </summary>
        public unsafe void Set(GuiClr.App.PackageAttribute n, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool val)
        {
            var this_pNative = m_pNative;
            Module1.bkct(this_pNative, (CmnSys.Packages.VmsPackageAttributesOffsets_t)n, val);
        }

        public unsafe void Reset(EagleClr.NativePackageAttributeSet a)
        {
            var this_pNative = m_pNative;
            Module1.bkcu(this_pNative, a.m_pNative);
        }

        /// <summary>
        /// Reset() and Reset(a) both call bkcu; this overload passes no second set.
        /// </summary>
        public virtual unsafe void Reset()
        {
            var this_pNative = m_pNative;
            Module1.bkcu(this_pNative);
        }

        public unsafe void Flip(EagleClr.NativePackageAttributeSet a)
        {
            var this_pNative = m_pNative;
            Module1.bkgu(this_pNative, a.m_pNative);
        }

        /// <summary>
        /// Casts the managed attribute to its native offset before calling bkgu.
        /// </summary>
        public unsafe void Flip(GuiClr.App.PackageAttribute n)
        {
            var this_pNative = m_pNative;
            Module1.bkgu(this_pNative, (CmnSys.Packages.VmsPackageAttributesOffsets_t)n);
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool Test(EagleClr.NativePackageAttributeSet a)
        {
            var this_pNative = m_pNative;
            return Module1.bkcs(this_pNative, a.m_pNative);
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool IsSubsetOf(EagleClr.NativePackageAttributeSet a)
        {
            var this_pNative = m_pNative;
            return Module1.bkgt(this_pNative, a.m_pNative);
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool IsProperSubsetOf(EagleClr.NativePackageAttributeSet a)
        {
            var this_pNative = m_pNative;
            return Module1.bkgs(this_pNative, a.m_pNative);
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool IsSupersetOf(EagleClr.NativePackageAttributeSet a)
        {
            var this_pNative = m_pNative;
            return Module1.bkgr(this_pNative, a.m_pNative);
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool IsProperSupersetOf(EagleClr.NativePackageAttributeSet a)
        {
            var this_pNative = m_pNative;
            return Module1.bkgq(this_pNative, a.m_pNative);
        }

        /// <summary>
        /// Size, NumBlocks and Count each narrow the native result to int.
        /// </summary>
        public unsafe int Size
        {
            get { return (int)Module1.bkcr((Eagle.ts *)this.m_pNative); }
        }

        public unsafe int NumBlocks
        {
            get { return (int)Module1.bkcq((Eagle.ts *)this.m_pNative); }
        }

        public unsafe int Count
        {
            get { return (int)Module1.bkcp((Eagle.ts *)this.m_pNative); }
        }

        /// <summary>
        /// Any and None forward to bkco and bkcn respectively and return their bool unchanged.
        /// </summary>
        public unsafe bool Any
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return Module1.bkco((Eagle.ts *)this.m_pNative); }
        }

        public unsafe bool None
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return Module1.bkcn((Eagle.ts *)this.m_pNative); }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool Equals(object other)
        {
            var this_pNative = m_pNative;

            // Returns false for null or any object that is not a NativePackageAttributeSet;
            // otherwise bkbf compares the two blocks.
            return (other is EagleClr.NativePackageAttributeSet lhs) &&
                Module1.bkbf(this_pNative, lhs.m_pNative);
        }

        /// <summary>
        /// AndWith, OrWith, XorWith and Subtract update this set's block in place, using other's
        /// block as the second operand.
        /// </summary>
        public unsafe void AndWith(EagleClr.NativePackageAttributeSet other)
        {
            var this_pNative = m_pNative;
            Module1.bkgp(this_pNative, other.m_pNative);
        }

        public unsafe void OrWith(EagleClr.NativePackageAttributeSet other)
        {
            var this_pNative = m_pNative;
            Module1.bkgo(this_pNative, other.m_pNative);
        }

        public unsafe void XorWith(EagleClr.NativePackageAttributeSet other)
        {
            var this_pNative = m_pNative;
            Module1.bkgn(this_pNative, other.m_pNative);
        }

        public unsafe void Subtract(EagleClr.NativePackageAttributeSet other)
        {
            var this_pNative = m_pNative;
            Module1.bkgm(this_pNative, other.m_pNative);
        }
    }
}
