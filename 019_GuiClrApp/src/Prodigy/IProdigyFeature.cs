using System;
using System.Collections.Generic;
using System.Windows;

namespace GuiClr.App.Prodigy
{
    /// <summary>
    /// A web viewer feature and the windows it has open, keyed by window Guid.
    /// </summary>
    public interface IProdigyFeature
    {
        string Name { get; }
        bool IsSingleWindow { get; }
        /// <summary>
        /// The id-based methods return false when the given Guid is not a key here.
        /// </summary>
        Dictionary<Guid, IProdigyFeatureWindow> Windows { get; }

        /// <summary>
        /// Adds a new IProdigyFeatureWindow to Windows; used only for swf
        /// </summary>
        void AddWindow();

        /// <summary>
        /// Adds a new IProdigyFeatureWindow to Windows
        /// </summary>
        void AddWindow(Point position, Size size);

        /// <summary>
        /// Adds a new IProdigyFeatureWindow to Windows
        /// </summary>
        bool AddWindow(IProdigyFeatureWindow window);

        /// <summary>
        /// Removes an IProdigyFeatureWindow from Windows
        /// </summary>
        bool RemoveWindow(Guid id);

        /// <summary>
        /// Removes all IProdigyFeatureWindows
        /// </summary>
        void RemoveAllWinows();

        /// <summary>
        /// Sets the WindowHandle of an IProdigyFeatureWindow
        /// </summary>
        bool SetWindowHandle(Guid id, IntPtr handle);

        /// <summary>
        /// Sets the WindowBounds of an IProdigyFeatureWindow
        /// </summary>
        bool SetWindowBounds(Guid id, Point position, Size size);

        /// <summary>
        /// Determines if the object is valid
        /// </summary>
        /// <returns>true if the object is valid</returns>
        bool IsValid();
    }
}
