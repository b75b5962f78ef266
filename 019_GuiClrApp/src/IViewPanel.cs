/*
 * A tab panel that holds child panels in a layout, with a logical id, a focused child and a view
 * mode, and that loads, opens, saves and shares saved views.
 */
using System.Collections.Generic;
using System.ComponentModel;
using GuiClr.SavedViews;

namespace GuiClr.App
{
  /// <summary>
  /// The handler type of LogicalIdChanged, which passes a uint logical id.
  /// </summary>
  public delegate void SavedViewLogicalIdChangedHandler(uint logicalId);

  /// <summary>
  /// Raised with the view panel's new view mode.
  /// </summary>
  public delegate void StreamModeHandler(StreamMode mode);

  /// <summary>
  /// Extends <see cref="ITabPanel"/>.
  /// </summary>
  public interface IViewPanel : ITabPanel, INotifyPropertyChanged
  {
    bool IsShared { get; }
    bool ClipPlaybackMode { get; }
    bool IsClipPlaybackAvailable { get; }
    uint LogicalId { get; set; }

    /// <summary>
    /// Three separate child panel sequences: the visible ones, every child, and the image panels.
    /// </summary>
    IEnumerable<IChildPanel> VisibleChildPanels { get; }
    IEnumerable<IChildPanel> ChildPanels { get; }
    IEnumerable<IChildPanel> ImagePanels { get; }

    Layout Layout { get; set; }
    SavedViewGid CurrentSavedView { get; }
    
    StreamMode ViewMode { get; set; }
    IChildPanel FocusedPanel { get; set; }
    
    event BoolHandler ClipPlaybackModeChanged;
    event SavedViewLogicalIdChangedHandler LogicalIdChanged;

    void LoadData(SavedView view);
    /// <summary>
    /// The content argument is a flags value: All is 0xFF, while LayoutAndChildren is 0, so HasFlag
    /// on it is always true.
    /// </summary>
    void LoadDataContent(SavedView view, SavedViewContentType all);

    void AddChildren(ClientRefObjects clientRefObjectList, AddPanelOptions options = null);
    void AddPanels(List<ClientRefObject> objects, AddPanelOptions addPanelOptions);
    
    void SetLayoutToAdjacent(bool bNext);
    void SetLayoutToMinimum(int minImagePanels);
    bool SetToView(SavedViewGid savedViewId);
    void SetToView(SharedViewSessionGid sharedViewSessionId, bool bExpectStatePresent);
    void SwapChildPanel(IChildPanel oldPanel, IChildPanel newPanel, bool bDisposeOldPanel);
    void SwapChildPanels(int indexOne, int indexTwo);
    
    void OpenView(SavedViewGid savedViewId);
    void Save(bool bShowSavePrompt);
    void Share(SharedViewSessionGid sharedViewSessionGid, bool bExpectStatePresent);
    /// <summary>
    /// Unlike Save(bool), this overload takes a cluster and returns the saved view's gid.
    /// </summary>
    SavedViewGid Save(ClusterGid clusterId);

    void UpdateDecoratorStacks();
  }
}
