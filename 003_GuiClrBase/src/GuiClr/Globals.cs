using System;

namespace GuiClr.Base
{
    /// <summary>
    /// Sizes and release helpers shared by the base controls and the wizard panes.
    /// </summary>
    internal static class Globals
    {
        // Caption bar height of a DockablePanel.
        internal static readonly int s_knCaptionSize = GuiClr.Layout.ScaleY(20);

        // ListView scrolling, in pixels.
        internal const int MouseWheelScrollStep = 40;
        internal const int ScrollSmallChange = 20;

        // Wizard form and panes.
        internal static readonly int WizardClientWidth = GuiClr.Layout.ScaleX(500);
        internal static readonly int WizardClientHeight = GuiClr.Layout.ScaleY(380);
        internal static readonly int WizardPaneTop = GuiClr.Layout.ScaleY(70);
        internal static readonly int BrowseButtonWidth = GuiClr.Layout.ScaleX(30);
        internal static readonly int PaneHeaderWidth = GuiClr.Layout.ScaleX(400);
        internal static readonly int PaneButtonWidth = GuiClr.Layout.ScaleX(300);
        internal static readonly int PaneButtonMinHeight = GuiClr.Layout.ScaleY(40);

        internal static void ReleaseGraphics(ref System.Drawing.Graphics pGraphics) { global::Module1.SafeDispose(ref pGraphics); }

        internal static void ReleaseCursorWindow<T>(ref T pWindow) where T : class, IDisposable { global::Module1.SafeDispose(ref pWindow); }

        internal static void DisposeControlRef<T>(ref T pControl) where T : class, IDisposable { global::Module1.SafeDispose(ref pControl); }
    }
}
