using System.Diagnostics;

namespace EagleClr
{
    /// <summary>
    /// A steady clock in milliseconds, one that wall-clock changes do not move
    /// (018 FaceBlobRequest times its requests out by it).
    /// </summary>
    public static class UpTime
    {
        public static ulong MilliSec
        {
            get { return (ulong)(Stopwatch.GetTimestamp() / (Stopwatch.Frequency / 1000)); }
        }
    }
}
