using System;
using System.ComponentModel;
using System.Windows;


using EagleClr;

using GuiClr.App.Enums;
using GuiClr.Controls;

namespace GuiClr.App
{
  /// <summary>
  /// Raised with the panel that is involved, for example when it is closing.
  /// </summary>
  public delegate void TabPanelHandler(TabPanel panel);

  /// <summary>
  /// Represents a tab panel.
  /// </summary>
  public interface ITabPanel : IDisposable, INotifyPropertyChanged
  {
    /// <summary>
    /// Gets or sets the parent view window.
    /// </summary>
    IViewWindow ParentViewWindow { get; set; }

    /// <summary>
    /// The timeline of the window that hosts this tab.
    /// </summary>
    IWindowTimeline ParentWindowTimeline { get; set; }

    /// <summary>
    /// Gets the playback used by this tab (it may be null, i.e. if not a view panel).
    /// </summary>
    IPlayback Playback { get; }

    /// <summary>
    /// Gets whether the the tab has a playback.
    /// <seealso cref="HasPlaybackChanged" />
    /// </summary>
    bool HasPlayback { get; }

    /// <summary>
    /// Whether the tab is shown full screen.
    /// </summary>
    bool FullScreen { get; set; }
    bool Active { get; set; }
    TabItem TabItem { get; set; }
    /// <summary>
    /// Whether the user is allowed to close this tab.
    /// </summary>
    bool CanClose { get; }

    /// <summary>
    /// Gets the view implementing the tab panel.
    /// </summary>
    FrameworkElement TabContent { get; }

    /// <summary>
    /// Attaches a view and binds it to its view model.
    /// </summary>
    void AttachView(FrameworkElement viewInstance, object viewModel);

    /// <summary>
    /// Defaults applied to this tab's playback.
    /// </summary>
    PlaybackDefaults PlaybackDefaults { get; set; }

    /// <summary>
    /// Raised when Active changes.
    /// </summary>
    event VoidHandler ActiveChanged;

    /// <summary>
    /// Raised when HasPlayback changes.
    /// </summary>
    event VoidHandler HasPlaybackChanged;

    /// <summary>
    /// Gets or sets the header title.
    /// </summary>
    string Text { get; set; }

    /// <summary>
    /// Gets the category. This is provided for tracking to differentiate between single camera
    /// and saved view opens.
    /// </summary>
    DataTrackingCategories Category { get; }

    /// <summary>
    /// Closes the tab and raises Closing.
    /// </summary>
    void Close();

    /// <summary>
    /// Raised when the <see cref="TabPanel"/> is closing.
    /// </summary>
    event TabPanelHandler Closing;
  }
}
