using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Opaque native device context handle; code only points at it.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HDC__
{
    private int _storage;
}

/// <summary>
/// 003 GuiClrBase: the module plumbing its controls and forms call (reference release, validity
/// checks, layout constants and the few Win32 calls).
/// </summary>
internal unsafe partial class Module1
{
    #region Layout constants
    // Button paddings (Button.cs).
    internal const int BUTTON_PADDING_HORZ = 6;
    internal const int BUTTON_CONTENT_PADDING_HORZ = 4;
    internal const int BUTTON_CONTENT_PADDING_VERT = 2;
    internal const int BUTTON_LARGE_PADDING_HORZ = 12;
    internal const int BUTTON_LARGE_PADDING_VERT = 6;

    // Round arrow button (ArrowButton.cs): the circle's diameter and the arrow's offsets from the centre.
    internal const float ARROW_BUTTON_SIZE = 20f;
    internal const float ARROW_BUTTON_ARROW_OFFSET = 4f;
    internal const float ARROW_BUTTON_MIDPT_OFFSET = 1f;

    // Check box glyph bitmaps of the tree view (TreeView.cs).
    internal const int CHECK_IMAGE_SIZE = 16;

    // Time picker (TimePicker.cs): default width, inner margin and the up/down arrows.
    internal const int bigSize = 120;
    internal const int bufferSize = 3;
    internal const int arrowBuffer = 4;
    internal const int arrowWidth = 9;
    internal const TextFormatFlags drawTextFlags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;

    // Column titles of the list header (HeaderRenderer.cs).
    internal const TextFormatFlags k_headerFormatFlags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;

    // Default form sizes (RtfForm, WaitForm, TaskForm).
    internal const int s_defaultFormWidth = 600;
    internal const int s_defaultFormHeight = 450;
    internal const int s_defaultWaitFormWidth = 300;
    internal const int s_defaultWaitFormHeight = 100;
    internal const int s_defaultTaskFormWidth = 400;
    internal const int s_defaultTaskButtonHeight = 40;

    // Splash screen text placement (SplashScreen.cs).
    internal static readonly Point splashVersionPoint = new Point(20, 200);
    internal static readonly Point splashEditionPoint = new Point(20, 220);
    internal static readonly RectangleF splashCopyrightRectangle = new RectangleF(20f, 260f, 440f, 40f);

    // Percent track bar height and percent label width (PercentTrackBar.cs); split bar thickness (SplitBar.cs).
    internal const int dtp = 26;
    internal const int dto = 40;
    internal const int dtz = 5;

    // Track bar (TrackBarHost.cs): gripper width and half of it (the bar's inset at each end),
    // bar thickness, room for the top marker above the grippers, and the marker text format.
    internal const int dwh = 11;
    internal const int dwc = 5;
    internal const int dwf = 4;
    internal const int dwa = 6;
    internal const TextFormatFlags trackBarTextFlags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
    #endregion

    #region Reference release and checks
    /// <summary>
    /// Disposes the object, if any, and clears the caller's reference.
    /// </summary>
    internal static void SafeDispose<T>(ref T pointee) where T : class, IDisposable
    {
        T @object = pointee;
        pointee = null;
        @object?.Dispose();
    }

    /// <summary>
    /// Deletes what the reference holds (disposing it when it can be) and clears it.
    /// </summary>
    internal static void SafeDelete<T>(ref T pointee) where T : class
    {
        var @object = pointee as IDisposable;
        pointee = null;
        @object?.Dispose();
    }

    internal static void SafeRelease<T>(ref T pointee) where T : class { SafeDelete(ref pointee); }
    internal static void FreeObject<T>(ref T pointee) where T : class { SafeDelete(ref pointee); }
    internal static void FreeBase<T>(ref T pointee) where T : class { SafeDelete(ref pointee); }
    internal static void RELEASE_T<T>(ref T pointee) where T : class { SafeDelete(ref pointee); }
    internal static void DisposeLabelRef<T>(ref T pointee) where T : class, IDisposable { SafeDispose(ref pointee); }
    internal static void DisposeControlRef<T>(ref T pointee) where T : class, IDisposable { SafeDispose(ref pointee); }
    internal static void DisposeButtonRef<T>(ref T pointee) where T : class, IDisposable { SafeDispose(ref pointee); }
    internal static void DisposeCaptionButtonRef<T>(ref T pointee) where T : class, IDisposable { SafeDispose(ref pointee); }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValid<T>(ref T pointee) where T : class { return pointee != null; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsValidObject<T>(ref T pointee) where T : class { return pointee != null; }

    internal static void fkf<T>(ref T pointee) where T : class, IDisposable { SafeDispose(ref pointee); }
    internal static void fnd<T>(ref T pointee) where T : class, IDisposable { SafeDispose(ref pointee); }
    internal static void fke(ref NumericUpDown pointee) { SafeDispose(ref pointee); }
    internal static void fne(ref GroupBox pointee) { SafeDispose(ref pointee); }
    internal static void fkj<T>(ref T pointee) where T : class, IDisposable { SafeDispose(ref pointee); }
    internal static void fmi(ref StringFormat pointee) { SafeDispose(ref pointee); }
    internal static void fjf(ref GraphicsPath pointee) { SafeDispose(ref pointee); }
    internal static void fmj(ref Region pointee) { SafeDispose(ref pointee); }
    internal static void fjw(ref ToolTip pointee) { SafeDispose(ref pointee); }
    internal static void fib(ref Graphics pointee) { SafeDispose(ref pointee); }
    internal static void fju(ref string pointee) { pointee = null; }
    internal static void fjm(ref Brush pointee) { SafeDispose(ref pointee); }
    internal static void fih(ref Font pointee) { SafeDispose(ref pointee); }

    // A track bar's gripper references: fnl tells an empty one, fnm a set one.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fnl<T>(ref T pointee) where T : class { return pointee == null; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fnm<T>(ref T pointee) where T : class { return pointee != null; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fij(ref string pointee) { return pointee != null; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fkl(ref System.Windows.Forms.LinkLabel.Link pointee) { return pointee != null; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fmk(ref ToolTip pointee) { return pointee != null; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fml(ref GraphicsPath pointee) { return pointee != null; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool flf(ref Region pointee) { return pointee != null; }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fle(ref Region pointee) { return pointee == null; }
    #endregion

    #region Win32
    /// <summary>
    /// number * numerator / denominator, rounded half away from zero; -1 when denominator is 0.
    /// </summary>
    internal static int MulDiv(int number, int numerator, int denominator)
    {
        if (denominator == 0)
        {
            return -1;
        }
        return (int)Math.Round((long)number * numerator / (double)denominator, MidpointRounding.AwayFromZero);
    }

    internal static void* ToLParam(void* pointer) { return pointer; }

    // Where user32/gdi32 are missing (Mono on Linux) the calls report failure: no window, no DC.
    internal static HDC__* GetDC(long hWnd)
    {
        try { return (HDC__*)NativeMethods_.GetDC(new IntPtr(hWnd)).ToPointer(); }
        catch (DllNotFoundException) { return null; }
        catch (EntryPointNotFoundException) { return null; }
    }

    internal static int ReleaseDC(long hWnd, HDC__* hDC)
    {
        try { return NativeMethods_.ReleaseDC(new IntPtr(hWnd), new IntPtr(hDC)); }
        catch (DllNotFoundException) { return 0; }
        catch (EntryPointNotFoundException) { return 0; }
    }

    internal static int GetDeviceCaps(HDC__* hDC, int index)
    {
        try { return NativeMethods_.GetDeviceCaps(new IntPtr(hDC), index); }
        catch (DllNotFoundException) { return 96; }
        catch (EntryPointNotFoundException) { return 96; }
    }

    internal static HWND__* GetFocus()
    {
        try { return (HWND__*)NativeMethods_.GetFocus().ToPointer(); }
        catch (DllNotFoundException) { return null; }
        catch (EntryPointNotFoundException) { return null; }
    }

    internal static HWND__* GetParent(HWND__* hWnd)
    {
        try { return (HWND__*)NativeMethods_.GetParent(new IntPtr(hWnd)).ToPointer(); }
        catch (DllNotFoundException) { return null; }
        catch (EntryPointNotFoundException) { return null; }
    }

    internal static HWND__* GetWindow(HWND__* hWnd, uint cmd)
    {
        try { return (HWND__*)NativeMethods_.GetWindow(new IntPtr(hWnd), cmd).ToPointer(); }
        catch (DllNotFoundException) { return null; }
        catch (EntryPointNotFoundException) { return null; }
    }

    internal static int EnableWindow(HWND__* hWnd, int enable)
    {
        try { return NativeMethods_.EnableWindow(new IntPtr(hWnd), enable); }
        catch (DllNotFoundException) { return 0; }
        catch (EntryPointNotFoundException) { return 0; }
    }

    internal static long SendMessage(HWND__* hWnd, int msg, long wParam, void* lParam)
    {
        try { return NativeMethods_.SendMessage(new IntPtr(hWnd), msg, new IntPtr(wParam), new IntPtr(lParam)).ToInt64(); }
        catch (DllNotFoundException) { return 0; }
        catch (EntryPointNotFoundException) { return 0; }
    }

    private static class NativeMethods_
    {
        [DllImport("user32.dll")] internal static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")] internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("gdi32.dll")] internal static extern int GetDeviceCaps(IntPtr hDC, int index);
        [DllImport("user32.dll")] internal static extern IntPtr GetFocus();
        [DllImport("user32.dll")] internal static extern IntPtr GetParent(IntPtr hWnd);
        [DllImport("user32.dll")] internal static extern IntPtr GetWindow(IntPtr hWnd, uint cmd);
        [DllImport("user32.dll")] internal static extern int EnableWindow(IntPtr hWnd, int enable);
        [DllImport("user32.dll")] internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
    #endregion
}
