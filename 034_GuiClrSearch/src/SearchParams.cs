using System.Windows;

namespace GuiClr.Search
{
  /// <summary>
  /// The base class from which the information specific to each motion search
  /// type derives.
  /// </summary>
  /// <remarks>
  /// It is in WPF for data binding, but it's not meant to be a view class, so
  /// it shouldn't have the "Class" suffix. If we make more classes like this,
  /// it might warrant a separate namespace.
  /// </remarks>
  public abstract class SearchParams : DependencyObject
  {
    #region Properties

    /// <summary>
    /// Tells which motion search mode the subclass holds parameters for.
    /// </summary>
    public abstract MotionSearchModes SearchMode { get; }

    /// <summary>
    /// Carried across by each subclass Clone.
    /// </summary>
    public int JoinThreshold { get; set; }

    #endregion
  }
}
