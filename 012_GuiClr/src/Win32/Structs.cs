using System.Runtime.InteropServices;

namespace GuiClr.Win32
{
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int x;
        public int y;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;

        public RECT(System.Windows.Rect rect)
        {
            left = (int)rect.Left;
            top = (int)rect.Top;
            right = (int)rect.Right;
            bottom = (int)rect.Bottom;
        }
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class MONITORINFO
    {
        public int cbSize = Marshal.SizeOf(typeof(MONITORINFO));
        public RECT rcMonitor = new RECT();
        public RECT rcWork = new RECT();
        public int dwFlags = 0;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWPLACEMENT
    {
        public int Length;
        public int Flags;
        public int ShowCmd;
        public POINT MinPosition;
        public POINT MaxPosition;
        public RECT NormalPosition;

        /// <summary>A placement with Length set, as GetWindowPlacement requires.</summary>
        public static WINDOWPLACEMENT Default
        {
            get { return new WINDOWPLACEMENT { Length = Marshal.SizeOf(typeof(WINDOWPLACEMENT)) }; }
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MINMAXINFO
    {
        public POINT reserved;
        public POINT maxSize;
        public POINT maxPosition;
        public POINT minTrackSize;
        public POINT maxTrackSize;
    }
}
