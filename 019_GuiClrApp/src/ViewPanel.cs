using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Input;

using System.Windows.Forms;

using GuiClr;
using GuiClr.SavedViews;

namespace GuiClr.App
{
/// <summary>
/// This abstract class represents the view panel, which is the main client panel in Client.
/// </summary>
/// <remarks>
/// <para>This class provides basic events, properties, and methods most compositions should need.  Two classes derive from it:
/// ViewPanelDocked and ViewPanelFloating.  New classes derived from it should be added when a window other than the main
/// window or floating window needs to act as a view panel.</para>
/// <para>The view panel is fundamentally a container for ChildPanels.  These ChildPanels each manage delivering data to and from a
/// connection to the edge.</para>
/// </remarks>
[DebuggerDisplay("{Text} ViewMode:{ViewMode}")]
public abstract class ViewPanel : TabPanel, IViewPanel
{
    #region Abstract Members

    /// <summary>
    /// Gets or sets the currently focused child panel.
    /// </summary>
    /// <remarks>Sets the focused child panel in the view panel.</remarks>
    public abstract IChildPanel FocusedPanel { get; set; }

    /// <summary>
    /// Gets or sets the current screen layout.
    /// </summary>
    /// <remarks>
    /// <para>Valid values are:
    /// - Single
    /// - Triple
    /// - Tiled</para>
    /// </remarks>
    public abstract Layout Layout { get; set; }

    /// <summary>
    /// Gets the Saved View command.
    /// </summary>
    /// <remarks>If the user has sufficient permissions, executing this command displays the dialog
    /// to save or edit a view.</remarks>
    public abstract ICommand ShareCommand { get; }

    /// Set the layout to the given index.
    public abstract void SetLayoutWithIndex(byte index);

    /// <summary>
    /// Sets the layout to the minimum required to show all of the image panels.
    /// </summary>
    /// <remarks>Use this method when adding new image panels.</remarks>
    public abstract void SetLayoutToMinimum(int minImagePanels);

    /// <summary>
    /// Sets the layout to the number of ChildPanels that display images or, if more adjacent layouts are needed,
    /// to an adjacent layout.
    /// </summary>
    /// <param name="bNext"><c>true</c> to go to an adjacent layout that can display more image panels, or
    /// <c>false</c> to go to an adjacent layout that can display fewer image
    /// panels if needed.</param>
    /// <remarks>Use this method when pressing Play, Pause, Restart, etc.</remarks>
    public abstract void SetLayoutToAdjacent(bool bNext);

    /// <summary>
    /// Gets or sets the view mode of the panel.
    /// </summary>
    /// <remarks>Setting the ViewMode triggers the ViewModeChanged event if the current ViewMode doesn't equal
    /// the new value.</remarks>
    public abstract StreamMode ViewMode { get; set; }

    /// <summary>
    /// Gets or sets the logical Id of the panel.
    /// </summary>
    public abstract uint LogicalId { get; set; }

    #region Saved Views
    /// <summary>
    /// Sets the panel to the "view" defined as a <see cref="SavedView"/>.
    /// </summary>
    /// <param name="savedViewId">The <see cref="SavedView"/> gid to show.</param>
    /// <returns>Returns whether the saved view was found and able to be viewed or not.</returns>
    /// <remarks>Supersedes and obsoletes <see cref="ViewPanel.OpenView"/>.</remarks>
    public abstract bool SetToView(SavedViewGid savedViewId);

    /// <summary>
    /// Sets the panel to the "view" defined as a <see cref="SharedViewSession"/>.
    /// </summary>
    /// <param name="sharedViewSessionId">The gid of the <see cref="SharedViewSession"/> to show.</param>
    /// <param name="bExpectStatePresent">Whether to enforce the state of the panel to match the expected state of the shared view or fail the requested view operation.</param>
    /// <remarks>Supersedes and obsoletes <see cref="ViewPanel.OpenView"/>.</remarks>
    public abstract void SetToView(SharedViewSessionGid sharedViewSessionId, bool bExpectStatePresent);

    /// <summary>
    /// Opens a view, by loading the specific saved view and then immediately shows any playback data (forensic or analytics).
    /// </summary>
    /// <param name="savedViewId">The id of the saved view to open and show.</param>
    public abstract void OpenView(SavedViewGid savedViewId);

    /// <summary>
    /// Saves the current view, with a user-chosen name, and within a cluster.
    /// </summary>
    /// <param name="clusterId">The cluster in which to save this view.</param>
    /// <returns>The gid of the saved view, or an invalid GID if the view shouldn't be saved.</returns>
    /// <remarks>
    ///   <para>Raises the SavedViewCommandFinished event if the saving succeeds.</para>
    /// </remarks>
    public abstract SavedViewGid Save(ClusterGid clusterId);

    /// <summary>
    /// Saves the current view, optionally with a user-chosen name, to the default cluster.
    /// </summary>
    /// <param name="bShowSavePrompt">Indicates whether to show a UI to the user asking to save the view, or whether to save silently.</param>
    /// <remarks>
    ///   <para>Raises the SavedViewCommandFinished event if the saving succeeds.</para>
    /// </remarks>
    public abstract void Save(bool bShowSavePrompt);

    /// <summary>
    /// Gets the data that defines how the current view looks.
    /// </summary>
    /// <param name="creatingApplication">The creating application.</param>
    /// <returns>Returns the saved view body.</returns>
    public abstract SavedView SaveData(Creator creatingApplication);

    /// <summary>
    /// This is similar to SaveData, but it leaves out things that shouldn't be in a different session. For instance, image panels and shared views are left out.
    /// </summary>
    /// <param name="creatingApplication">The creating application.</param>
    /// <returns>Returns the saved view body.</returns>
    public abstract SavedView SyncData(Creator creatingApplication);

    /// <summary>
    /// Loads data previously saved with SaveData.
    /// </summary>
    /// <param name="savedView">A saved view to load.</param>
    /// <remarks>
    ///   <para>Raises LayoutChanged, ImageWindowOpened, PanelAdded, SelectedPanelChanged, ZoomDisplayStateChanged, MaximizedPanelChanged, for each associated item in the data.</para>
    ///   <para>Raises UpdatedSelectedCameraChannels if the saved view contains new camera or channel settings.</para>
    ///   <para>Raises FrameRateChanged if the saved view's image progression includes frame information that is greater than zero.</para>
    ///   <para>Raises ImageMetricChanged if the loaded view's image metric isn't already the current image metric.</para>
    /// </remarks>
    public abstract void LoadData(SavedView savedView);

    /// <summary>
    /// Loads data previously saved with SaveData.
    /// </summary>
    /// <param name="view">A saved view to load.</param>
    /// <param name="savedViewContentType">Defines what parts of the saved view to load.</param>
    public abstract void LoadDataContent(SavedView view, SavedViewContentType savedViewContentType);

    /// <summary>
    /// Makes the saved view panel a sharing host.
    /// </summary>
    /// <param name="sharedViewSessionGid">The gid of the shared view session.</param>
    /// <param name="bExpectStatePresent">True indicates that we want the request to fail if the state hasn't been preserved.</param>
    public abstract void Share(SharedViewSessionGid sharedViewSessionGid, bool bExpectStatePresent);

    /// <summary>
    /// Gets whether the panel is acting as a sharing host or not.
    /// </summary>
    public abstract bool IsShared { get; }
    #endregion

    #region ChildPanels

    /// <summary>
    /// Adds ChildPanels matching the ClientRefObjects.
    /// </summary>
    /// <param name="refObj">The client reference objects.</param>
    /// <param name="options">Panel creation options.</param>
    /// <remarks>This method raises the PanelsAboutToBeAdded event prior to starting panel creation,
    /// and then raises the ImageWindowOpened, OpticalZoomWindowOpened, DigitalZoomWindowOpened,
    /// and PanelAdded events for child panel creation.</remarks>
    public abstract void AddChildren(ClientRefObjects refObj, AddPanelOptions options = null);

    /// <summary>
    /// Adds a list of client reference objects to the view panel.
    /// </summary>
    /// <param name="objects">The list of client reference objects.</param>
    /// <param name="options">Panel creation options.</param>
    public abstract void AddPanels(List<ClientRefObject> objects, AddPanelOptions options);

    /// <summary>
    /// Gets the collection of all the ChildPanels in this ViewPanel (including ChildPanels in Single Mode).
    /// </summary>
    public abstract IEnumerable<IChildPanel> ChildPanels { get; }

    /// <summary>
    /// Gets the collection of all the visible ChildPanels in this ViewPanel.
    /// </summary>
    public abstract IEnumerable<IChildPanel> VisibleChildPanels { get; }

    /// <summary>
    /// Gets the collection of all image panels.
    /// </summary>
    /// <remarks>
    /// <para>This doesn't include ChildPanels maximized in single mode.</para>
    /// <para>Excludes: FileExportPanel, AudioPanel,
    /// AnalyticPanel, ForensicPanel</para>
    /// <para>Includes: ImagePanel, DigitalZoomImagePanel, OpticalZoomImagePanel,
    /// ProbeViewPanel, ShiftToPause panel, and future classes that derive from IImagePanel</para>
    /// </remarks>
    public abstract IEnumerable<IChildPanel> ImagePanels { get; }

    /// <summary>
    /// Gets a panel that might have initiated a zoom.
    /// </summary>
    /// <remarks>
    /// <para>This property chooses the first panel in this order:
    /// 
    /// View panel (always exists)
    /// ViewPanelMaximized if not null (never doesn't exist)
    /// mouse hover panel if not null (might not exist)
    /// focused panel if not null (might not exist)
    /// Image panel that displays certain media (normally exists, considered the backstop - all layouts always have 1 camera in them; this is an image panel)
    /// Image panel that displays any channel (always exists - pretend it's a stream source panel)
    /// First image panel in a multiple layout (for example, in the Layered layout it is the fourth panel - always exists)
    /// </para>
    /// </remarks>
    public abstract IChildPanel HighestPriorityViewPanel { get; }
    #endregion

    #region Low Level Mutators

    /// <summary>
    /// Swaps the specified panel with the new panel and optionally disposes of the old panel.
    /// </summary>
    /// <param name="oldPanel">A ChildPanel instance to replace.</param>
    /// <param name="newPanel">The new panel.</param>
    /// <param name="bDisposeOldPanel"><c>true</c> to dispose of the old ChildPanel, or <c>false</c> to
    /// keep it and not destroy it.</param>
    /// <remarks>
    /// <para><b>Do not dispose of the new panel generated in the code!  Dispose of the panel you pass
    /// in as the oldPanel.</b></para>
    /// </remarks>
    public abstract void SwapChildPanel(IChildPanel oldPanel, IChildPanel newPanel, bool bDisposeOldPanel);

    /// <summary>
    /// Swaps the specified panel with the new panel and optionally disposes of the old panel.
    /// </summary>
    /// <param name="index">The index of the ChildPanel to replace.</param>
    /// <param name="newPanel">The new panel.</param>
    /// <remarks>
    ///   <para>Disposes of the original panel you pass in as the oldPanel.</para>
    /// </remarks>
    public abstract void SwapChildPanel(int index, IChildPanel newPanel);

    /// <summary>
    /// Swaps the two ChildPanels.
    /// </summary>
    /// <param name="indexOne">The index of one ChildPanel.</param>
    /// <param name="indexTwo">The index of the other ChildPanel.</param>
    /// <remarks>
    /// <para>This method raises the ChildPanelPositionChanged event when the swap completes.</para>
    /// </remarks>
    public abstract void SwapChildPanels(int indexOne, int indexTwo);
    #endregion

    #endregion

    /// <summary>
    /// Gets the current saved view.
    /// </summary>
    public abstract SavedViewGid CurrentSavedView { get; }

    /// <summary>
    /// Gets or sets whether the panel is in clip playback mode.
    /// </summary>
    public abstract bool ClipPlaybackMode { get; set; }

    /// <summary>
    /// Creates a ViewPanel.
    /// </summary>
    public ViewPanel()
        : base(null, null)
    {
    }

    /// <summary>
    /// Raised when the focused panel changes.
    /// </summary>
    public event VoidHandler FocusedPanelChanged;

    /// <summary>
    /// Raises FocusedPanelChanged for derived panels; the null-conditional call makes it a no-op
    /// when nothing has subscribed.
    /// </summary>
    protected void RaiseFocusedPanelChanged_()
    {
        FocusedPanelChanged?.Invoke();
    }

    /// <summary>
    /// Raised when the layout changes.
    /// </summary>
    public event UInt8Handler LayoutChanged;

    /// <summary>
    /// Derived panels call this after a layout switch, passing the layout index so subscribers need
    /// not read Layout back.
    /// </summary>
    protected void RaiseLayoutChanged_(byte layoutIndex)
    {
        LayoutChanged?.Invoke(layoutIndex);
    }

    /// <summary>
    /// Raised when the view mode changes.
    /// </summary>
    public event StreamModeHandler ViewModeChanged;

    /// <summary>
    /// Called by derived panels when ViewMode actually changes; subscribers such as
    /// ViewPanelStreamModeCommand recompute their Selected state from the mode passed here.
    /// </summary>
    protected void RaiseViewModeChanged_(StreamMode mode)
    {
        ViewModeChanged?.Invoke(mode);
    }

    /// <summary>
    /// Flashes the panel.
    /// </summary>
    public void Flash()
    {
        // The public entry point only forwards to Flash_, so the flashing behaviour belongs to the
        // base panel chain and not to this class.
        Flash_();
    }

    /// <summary>
    /// Raised when a drag enters the panel and isn't handled by it.
    /// </summary>
    public event DragEventHandler UnhandledDragEnter;

    /// <summary>
    /// Raised when the logical Id changes.
    /// </summary>
    public event SavedViewLogicalIdChangedHandler LogicalIdChanged;

    /// <summary>
    /// Raises LogicalIdChanged with the new id; derived panels are expected to call it from their
    /// LogicalId setter.
    /// </summary>
    protected void LogicalIdChanged_(uint logicalId)
    {
        LogicalIdChanged?.Invoke(logicalId);
    }

    /// <summary>
    /// Forwards a drag enter the panel itself did not consume, with this panel as the sender so a
    /// host can tell which panel it came from.
    /// </summary>
    protected void OnUnhandledDragEnter_(DragEventArgs e)
    {
        UnhandledDragEnter?.Invoke(this, e);
    }

    /// <summary>
    /// Raised when a drop on the panel isn't handled by it.
    /// </summary>
    public event DragEventHandler UnhandledDragDrop;

    /// <summary>
    /// Forwards a drop the panel did not consume, again with this panel as sender.
    /// </summary>
    protected void OnUnhandledDragDrop_(DragEventArgs e)
    {
        UnhandledDragDrop?.Invoke(this, e);
    }

    /// <summary>
    /// Gets whether clip playback is available.
    /// </summary>
    public bool IsClipPlaybackAvailable
    {
        // Availability is read from the application capabilities on every get, so it follows
        // capability changes without any event.
        get { return GuiManager.Instance.HasCap(AppCaps_t.CLIP_PLAYBACK); }
    }

    /// <summary>
    /// Raised when the clip playback mode changes.
    /// </summary>
    public event BoolHandler ClipPlaybackModeChanged;

    /// <summary>
    /// Raises ClipPlaybackModeChanged with the new mode; invoking it with no subscribers does
    /// nothing.
    /// </summary>
    protected void OnClipPlaybackModeChanged_(bool bClipPlaybackMode)
    {
        ClipPlaybackModeChanged?.Invoke(bClipPlaybackMode);
    }

    /// <summary>
    /// Updates the decorator stacks of the panel.
    /// </summary>
    public virtual void UpdateDecoratorStacks()
    {
    }
}
}
