using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
                                  

namespace GuiClr.App.Prodigy
{
    /// <summary>
    /// Describes how an electron app is launched.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ProdigyFeature : IProdigyFeature
    {
        /// <summary>
        /// Feature name
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Returns whether the feature has only one window or not.
        /// </summary>
        public bool IsSingleWindow => Windows?.Count == 1;

        /// <summary>
        /// Windows to open as part of the feature. The same feature with multiple windows will 
        /// open the same feature in each window.
        /// </summary>
        public Dictionary<Guid, IProdigyFeatureWindow> Windows { get; }

        /// <summary>
        /// Creates a new instance of <see cref="ProdigyFeature"/>.
        /// </summary>
        /// <param name="name">Name of the prodigy feature.</param>
        public ProdigyFeature(string name)
        {
            Name = name;
            Windows = new Dictionary<Guid, IProdigyFeatureWindow>();
        }

        #region Public Methods

        /// <summary>
        /// Adds a new window that should "ignore" bounds.
        /// </summary>
        public void AddWindow()
        {
            // A window added without bounds keeps IgnoreBounds true; its Position and Size stay at
            // their defaults.
            var window = new ProdigyFeatureWindow();
            // Each new window gets a new Guid, so this Add does not throw on a duplicate key in
            // practice.
            Windows.Add(window.Id, window);
        }

        /// <summary>
        /// Adds a new window set to the given position and size.
        /// </summary>
        /// <param name="position">The initial position of the new window.</param>
        /// <param name="size">The size of the new window.</param>
        public void AddWindow(Point position, Size size)
        {
            var window = new ProdigyFeatureWindow();
            // Bounds are set before the window is added, so the stored window always has
            // IgnoreBounds false.
            window.SetWindowBounds(position,size);
            Windows.Add(window.Id, window);
        }

        /// <summary>
        /// Adds an existing PFW to the dictionary.
        /// </summary>
        /// <param name="window">See <see cref="IsValid" /> for restrictions.</param>
        /// <returns>false if the window is null or already added.</returns>
        public bool AddWindow(IProdigyFeatureWindow window)
        {
            // Duplicate ids are rejected with false rather than the ArgumentException that
            // Dictionary.Add would throw.
            if (window == null || Windows.ContainsKey(window.Id))
            {
                return false;
            }

            Windows.Add(window.Id, window);
            return true;
        }

        /// <summary>
        /// Removes the window corresponding to the given ID.
        /// </summary>
        /// <param name="id"><see cref="IProdigyFeatureWindow.Id" /></param>
        /// <returns>If the requested window exists/removed or not.</returns>
        public bool RemoveWindow(Guid id)
        {
            if (!Windows.ContainsKey(id))
            {
                return false;
            }

            // Dictionary.Remove already reports whether the key existed; the extra check only
            // keeps the same result.
            Windows.Remove(id);
            return true;
        }

        /// <summary>
        /// Removes all windows from this feature.
        /// </summary>
        public void RemoveAllWinows()
        {
            Windows.Clear();
        }
        
        /// <summary>
        /// Set native window handle for the specified <see cref="ProdigyFeatureWindow"/>.
        /// </summary>
        /// <param name="id">Id of the feature window to be updated.</param>
        /// <param name="handle">Handle to the previously rendered CEF browser.</param>
        /// <returns>Whether the specified window was found/updated or not.</returns>
        public bool SetWindowHandle(Guid id,
                                    IntPtr handle)
        {
            if (Windows.ContainsKey(id))
            {
                // The window is changed in place, so any other holder of the same
                // IProdigyFeatureWindow instance sees the new handle.
                Windows[id].SetWindowHandle(handle);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Set position and size for the specified <see cref="ProdigyFeatureWindow"/>. Also 
        /// launcher to not ignore bounds during launch.
        /// </summary>
        /// <param name="id">Id of the feature window to be updated.</param>
        /// <param name="position">Target position top left corner.</param>
        /// <param name="size">Target size.</param>
        /// <returns>Whether the specified window was found/updated or not.</returns>
        public bool SetWindowBounds(Guid id,
                                    Point position,
                                    Size size)
        {
            if (Windows.ContainsKey(id))
            {
                Windows[id].SetWindowBounds(position, size);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Checks to see if all the given information is valid for the feature to launch
        /// correctly.
        /// </summary>
        /// <returns>true if below conditions are met, false otherwise.
        /// <para>Length of the feature name (<see cref="Name"/>) is not 0.</para>
        /// <para><see cref="Windows"/> has at least one PFW.</para></returns>
        public bool IsValid()
        {
            // A whitespace-only name counts as empty, so a name such as "  " fails validation.
            return !(string.IsNullOrWhiteSpace(Name) || Windows.Count <= 0);
        }
        #endregion // Public Methods
    }
}
