namespace GuiClr.App
{
  /// <summary>
  /// An interface used to set the selected object in a <see cref="IChildPanel"/>.
  /// An instance of this interface will be added to each 
  /// <see cref="IChildPanel"/> that is modified.
  /// </summary>
  public interface ISelectionManager
  {
    /// <summary>
    /// Clears the selected object and its associated Panel.
    /// </summary>
    void Clear();

    /// <summary>
    /// Notifies the manager that a request to select a particular object has been made.
    /// The manager will check that it isn't null before setting it as the selected object.
    /// </summary>
    /// <param name="gid">The <see cref="Gid"/> of the object that should be selected.</param>
    void Select(Gid gid);

    /// <summary>
    /// Notifies the manager that a request to select a particular
    /// object on a child panel has been made.  
    /// 
    /// The manager will check that neither an object nor
    /// a panel is null before setting them as selected.
    /// </summary>
    /// <param name="gid">The <see cref="Gid"/> of the object that should be selected.</param>
    void Select(Gid gid, IChildPanel panel);

    /// <summary>
    /// Notifies the manager that a request to select a particular
    /// child panel instance has been made.  
    /// 
    /// The manager will check that the instance isn't 
    /// null before setting it as the selected panel.
    /// </summary>
    /// <param name="panel">A <see cref="IChildPanel"/> that should be selected.</param>
    void Select(IChildPanel panel);

    /// <summary>
    /// Gets the object which has been selected.  The type can be checked.
    /// </summary>
    Gid SelectedObject { get; }

    /// <summary>
    /// Gets the panel on which the object selection request was made.
    /// </summary>
    IChildPanel SelectedPanel { get; }

    /// <summary>
    /// Gets a value indicating whether the <see cref="ISelectionManager"/>
    /// contains a <see cref="SearchCandidateGid"/> or <b>null</b>.  This value should
    /// always be <b>false</b> unless notification of a search being cleared has
    /// been received.
    /// </summary>
    bool IsEmpty { get; }

    /// <summary>
    /// Notifies subscribers of a change in the selection state.
    /// </summary>
    event VoidHandler SelectionChanged;

    /// <summary>
    /// Notifies subscribers of a change in the selected panel.
    /// </summary>
    event ChildPanelHandler SelectedPanelChanged;

    /// <summary>
    /// Releases the manager and what it holds.
    /// </summary>
    void Dispose();
  }
}
