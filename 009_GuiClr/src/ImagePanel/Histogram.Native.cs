using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// A native histogram handle (16 bytes): its first 8 bytes point to the histogram's counts.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlock007
    {
        private long _storage;
    }
}

namespace cs
{
    /// <summary>
    /// A histogram of pixel levels: the number of bins in use (at most 256) and the count of pixels
    /// in each bin.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Histogram2
    {
        public const int k_maxBins = 256;

        public uint NumBins;
        public fixed uint Bins[k_maxBins];
    }
}

/// <summary>
/// Plumbing for 009's Histogram: the handle copy and teardown, and the counts read from the
/// histogram it points to.
/// </summary>
internal unsafe partial class Module1
{
    internal static NativeLayouts.NativeBlock007* gui_HistogramConstruct(NativeLayouts.NativeBlock007* target, NativeLayouts.NativeBlock007* source)
    {
        *target = *source;
        return target;
    }

    internal static void gui_HistogramDestruct(NativeLayouts.NativeBlock007* p) => *p = default(NativeLayouts.NativeBlock007);

    internal static cs.Histogram2* gui_HistogramGetCs(NativeLayouts.NativeBlock007* p) => *(cs.Histogram2**)p;

    internal static ulong gui_cs_Histogram2GetNumBins(cs.Histogram2* h) => h == null ? 0 : h->NumBins;

    internal static uint gui_cs_Histogram2GetTotalCount(cs.Histogram2* h)
    {
        uint sum = 0;
        for (uint bin = 0; h != null && bin < h->NumBins; ++bin)
            sum += h->Bins[bin];
        return sum;
    }

    /// <summary>
    /// The bin after the last one holding any pixel (0 for an empty histogram).
    /// </summary>
    internal static uint gui_cs_Histogram2GetLastNonZeroBin(cs.Histogram2* h)
    {
        if (h == null)
            return 0;
        for (uint bin = h->NumBins; bin > 0; --bin)
            if (h->Bins[bin - 1] != 0)
                return bin;
        return 0;
    }

    /// <summary>
    /// The level (a bin index) at which the pixels counted from the darkest bin up reach count.
    /// </summary>
    internal static float gui_cs_Histogram2CalcLevelAtNumPixelsFromBottom(cs.Histogram2* h, uint count)
    {
        if (h == null)
            return 0;
        ulong sum = 0;
        for (uint bin = 0; bin < h->NumBins; ++bin)
        {
            sum += h->Bins[bin];
            if (sum >= count)
                return bin;
        }
        return h->NumBins;
    }

    /// <summary>
    /// The pixels in the bins from startBin up to, not including, lastBin.
    /// </summary>
    internal static uint gui_cs_Histogram2GetRangeCount(cs.Histogram2* h, byte startBin, byte lastBin)
    {
        if (h == null)
            return 0;
        uint sum = 0;
        for (uint bin = startBin; bin < lastBin && bin < h->NumBins; ++bin)
            sum += h->Bins[bin];
        return sum;
    }
}
