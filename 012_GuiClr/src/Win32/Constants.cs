using System;

namespace GuiClr.Win32
{
    /// <summary>The window messages 018 InputManager filters: keys and mouse buttons.</summary>
    public static class Constants
    {
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_KEYUP = 0x0101;
        public const int WM_SYSKEYDOWN = 0x0104;
        public const int WM_SYSKEYUP = 0x0105;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_LBUTTONDBLCLK = 0x0203;
        public const int WM_RBUTTONDOWN = 0x0204;
        public const int WM_RBUTTONUP = 0x0205;
        public const int WM_RBUTTONDBLCLK = 0x0206;
        public const int WM_MBUTTONDOWN = 0x0207;
        public const int WM_MBUTTONUP = 0x0208;
        public const int WM_MBUTTONDBLCLK = 0x0209;
    }

    /// <summary>GetAncestor flags.</summary>
    public enum GA { GA_PARENT = 1, ROOT = 2 }

    /// <summary>GetWindowLong/SetWindowLong indexes.</summary>
    public enum GWL { STYLE = -16 }

    /// <summary>Window styles, as the chrome code tests them.</summary>
    [Flags]
    public enum WS { CAPTION = 0x00C00000, VISIBLE = 0x10000000 }

    /// <summary>Window styles as plain ints for read-modify-write of GWL.STYLE.</summary>
    public static class CombinedWindowStyle
    {
        public const int WS_MAXIMIZEBOX = 0x00010000;
        public const int WS_MINIMIZEBOX = 0x00020000;
        public const int WS_SYSMENU = 0x00080000;
    }

    /// <summary>SetWindowPos flags.</summary>
    [Flags]
    public enum SWP : uint { NOSIZE = 0x0001, NOMOVE = 0x0002, NOZORDER = 0x0004, DRAWFRAME = 0x0020 }

    /// <summary>Special hwndInsertAfter values of SetWindowPos.</summary>
    public static class HWND
    {
        public static readonly IntPtr TOP = IntPtr.Zero;
    }

    /// <summary>MonitorFromXxx flags.</summary>
    public enum MONITOR { DEFAULTTONULL = 0, DEFAULTTOPRIMARY = 1, DEFAULTTONEAREST = 2 }

    /// <summary>WM_NCHITTEST results.</summary>
    public enum HT
    {
        CLIENT = 1, CAPTION = 2, LEFT = 10, RIGHT = 11, TOP = 12, TOPLEFT = 13, TOPRIGHT = 14,
        BOTTOM = 15, BOTTOMLEFT = 16, BOTTOMRIGHT = 17
    }

    /// <summary>WM_NCCALCSIZE results.</summary>
    [Flags]
    public enum WVR { HREDRAW = 0x0100, VREDRAW = 0x0200 }

    /// <summary>Window messages the chrome handles.</summary>
    public enum WM
    {
        SETTEXT = 0x000C,
        GETMINMAXINFO = 0x0024,
        WINDOWPOSCHANGED = 0x0047,
        SETICON = 0x0080,
        NCCALCSIZE = 0x0083,
        NCHITTEST = 0x0084,
        NCACTIVATE = 0x0086,
        DWMCOMPOSITIONCHANGED = 0x031E
    }
}
