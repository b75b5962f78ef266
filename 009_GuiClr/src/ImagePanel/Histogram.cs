/*
 * Wraps a native histogram in a disposable managed object. The constructor allocates a 16-byte
 * native block and builds a histogram in it from the native pointer it is given. Every property or
 * query first maps that block through gui_HistogramGetCs and then calls the matching native
 * getter. Disposal destructs the block, frees it and clears the pointer.
 */
using System;

using System.Runtime.InteropServices;
using NativeLayouts;
using Eagle;

namespace GuiClr.ImagePanel
{
    public unsafe class Histogram :IDisposable
    {
        unsafe public Histogram(NativeBlock007* pNative)
	    {
           NativeBlock007* ptr = (NativeBlock007*)Module1.@new(16ul);
           // When the allocation returns null, construction is skipped and m_pNative stays null,
           // so disposal later has nothing to free.
           NativeBlock007* tmp = (ptr != null) ? Module1.gui_HistogramConstruct(ptr, pNative) : null;
		   m_pNative = tmp; 
        }

        unsafe ~Histogram()
        {
            Dispose(false);
        }

        public unsafe void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Native memory is freed on both the Dispose() and finalizer paths.
        /// </summary>
        unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            DisposeUnmanaged();
        }

        private unsafe void DisposeUnmanaged()
        {
            NativeBlock007* pNative = m_pNative;
            if (pNative != null)
            {
                Module1.gui_HistogramDestruct(pNative);
                // The size handed to delete is the same 16 bytes the constructor allocated;
                // clearing m_pNative afterwards makes a second Dispose or the finalizer a no-op.
                Module1.delete((void*)pNative, 16ul);
                m_pNative = null;
            }
        }

        public unsafe NativeBlock007* Native { get { return m_pNative; } }
        //* Properties
        public unsafe uint NumBins { get { return (uint)Module1.gui_cs_Histogram2GetNumBins(Module1.gui_HistogramGetCs(Native)); } }
        public uint TotalCount { get { return Module1.gui_cs_Histogram2GetTotalCount(Module1.gui_HistogramGetCs(Native)); } }
        public uint LastNonZeroBin { get { return Module1.gui_cs_Histogram2GetLastNonZeroBin(Module1.gui_HistogramGetCs(Native)); } }

        public float CalculateLevelAtCount(uint count)
        {
            return Module1.gui_cs_Histogram2CalcLevelAtNumPixelsFromBottom(Module1.gui_HistogramGetCs(Native), count);
        }

        public uint GetRangeCount(uint startBin, uint lastBin)
        {
            // Both bins are narrowed to byte, so a bin number above 255 wraps: 256 becomes bin 0.
            return Module1.gui_cs_Histogram2GetRangeCount(Module1.gui_HistogramGetCs(Native), (byte)startBin, (byte)lastBin);
        }

        NativeBlock007* m_pNative;
        
    }

}
