using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace GuiClr.App.Prodigy
{
    /// <summary>
    /// Information required to launch a specific feature window.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ProdigyFeatureWindow : IProdigyFeatureWindow
    {
        /// <summary>
        /// Id unique to this window.
        /// </summary>
        public Guid Id { get; }

        /// <summary>
        /// Handle to the CEF browser window where this feature should be rendered.
        /// </summary>
        public IntPtr Handle { get; private set; }

        /// <summary>
        /// Position/origin for the window 
        /// </summary>
        public Point Position { get; private set; }

        /// <summary>
        /// Size to launch this window with. Used as minimum width/height if 
        /// <see cref="IgnoreBounds"/> is true.
        /// </summary>
        public Size Size { get; private set; }

        /// <summary>
        /// Whether not the window (in PFW) should ignore size/position in position calculation.
        /// </summary>
        public bool IgnoreBounds { get; private set; }

        /// <summary>
        /// Creates a new instance of ProdigyFeatureWindow to launch the specified feature.
        /// </summary>
        public ProdigyFeatureWindow()
        {
            // The Guid is fixed for the window's lifetime and is used as its key in
            // ProdigyFeature.Windows.
            Id = Guid.NewGuid();
            // New windows do not have bounds set, ignore bounds by default.
            IgnoreBounds = true;
        }

        /// <summary>
        /// Sets size and position of the CEF window. Also set <see cref="IgnoreBounds"/> to false, 
        /// so the launcher does not take the window as if it did not exist.
        /// </summary>
        /// <param name="position"><see cref="Position"/></param>
        /// <param name="size"><see cref="Size"/></param>
        public void SetWindowBounds(Point position,
                                    Size size)
        {
            // Bounds are applied together with clearing IgnoreBounds; there is no way to turn
            // ignoring back on for an existing window.
            Position = position;
            Size = size;
            IgnoreBounds = false;
        }

        /// <summary>
        /// Sets the handle of the CEF window.
        /// </summary>
        /// <param name="handle"><see cref="Handle"/></param>
        public void SetWindowHandle(IntPtr handle)
        {
            // IntPtr.Zero is accepted and stored as is; there is no validation here.
            Handle = handle;
        }
    }
}
