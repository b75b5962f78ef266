using System;
using System.Windows;

namespace GuiClr.App.Prodigy
{
    /// <summary>
    /// One window of a feature, linked to a native window handle after it opens.
    /// </summary>
    public interface IProdigyFeatureWindow
    {
        Guid Id { get; }
        IntPtr Handle { get; }
        Point Position { get; }
        Size Size { get; }
        /// <summary>
        /// When true, the stored Position and Size are not applied to the window.
        /// </summary>
        bool IgnoreBounds { get; }

        /// <summary>
        /// Sets the position and size of the IProdigyFeatureWindow
        /// </summary>
        void SetWindowBounds(Point position, Size size);

        /// <summary>
        /// Links the IProdigyFeatureWindow to an electron window
        /// </summary>
        /// <param name="handle"></param>
        void SetWindowHandle(IntPtr handle);
    }
}
