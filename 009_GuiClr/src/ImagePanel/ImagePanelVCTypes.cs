using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// Where a panel's stream stands: not started yet (or restarting), showing video, connected
    /// with no video to show, its device or site offline, or failed.
    /// </summary>
    public enum StreamState
    {
        Invalid,
        Valid,
        NoData,
        Offline,
        Error
    }

    /// <summary>
    /// A change of a panel's stream state; Error holds the message of a failed stream.
    /// </summary>
    public class StreamStatus
    {
        public StreamStatus(StreamState state, string error = null)
        {
            State = state;
            Error = error;
        }

        public StreamState State { get; }

        public string Error { get; }
    }

    public delegate void StreamStatusHandler(StreamStatus status);

    public delegate void HistogramHandler(Histogram histogram);

    public unsafe delegate void FeatureVectorPtrHandler(NativeBlock005* featureVector);

    public unsafe delegate void InfoChangedHandler(ImageInfoNative* imageInfo, RoiInfoNative* roiInfo);

    /// <summary>
    /// The display adjustments of the stream pipeline: the black level (the cut of the log curve),
    /// the white level (the cut of the linear curve) and the gamma.
    /// </summary>
    public enum StreamPipelineColour
    {
        Black,
        White,
        Gamma,
        eBlack = Black,
        eWhite = White,
        eGamma = Gamma,
        LogWhiteCut = Black,
        LinWhiteCut = White
    }
}

namespace NativeLayouts
{
    /// <summary>
    /// Opaque native motion feature vector; code only points at it.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlock005
    {
        private long _storage;
    }

    /// <summary>
    /// Opaque native list of the license plates read in a panel's stream; code only points at it.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct NativeBlock090
    {
        private long _storage;
    }

    /// <summary>
    /// Opaque native description of a panel's image; code only points at it.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ImageInfoNative
    {
        private long _storage;
    }

    /// <summary>
    /// Opaque native description of a panel's region of interest; code only points at it.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct RoiInfoNative
    {
        private long _storage;
    }
}
