/*
 * Holds the settings for a classified-object motion search as a WPF-bindable object. Certainty is
 * a dependency property and JoinResults raises PropertyChanged, while DetectionRegion and
 * DwellTime are plain auto-properties that send no change notification. SearchMode always reports
 * ClassifiedObject, and Clone builds a new instance from the region's point lists and the numeric
 * settings.
 */
using GuiClr.App;
using GuiClr.ImagePanel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace GuiClr.Search
{
  /// <summary>
  /// This class handles the data binding between the options in the XAML UI and
  /// the motion search protocol.
  /// </summary>
  public class ClassifiedObjectSearchParams : SearchParams, INotifyPropertyChanged
  {
    #region Fields

    /// <summary>
    /// Registered with a default of 0f, so Certainty reads 0 until it is set; the float cast in the
    /// getter depends on this registered type.
    /// </summary>
    public static readonly DependencyProperty CertaintyProperty = DependencyProperty.Register("Certainty", typeof(float),
        typeof(ClassifiedObjectSearchParams), new UIPropertyMetadata(0f));

    private bool m_bJoinResults;

    #endregion

    #region Properties

    public bool DisplaySubtypes
    {
      // Read from the configuration on every get and never stored, so nothing raises
      // PropertyChanged when the setting changes.
      get { return GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.ClassifiedObjectSearchShowSubtypes); }
    }

    public AnalyticROI DetectionRegion { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;
    public void OnPropertyChanged(string propertyName)
    {
      // Copying the handler to a local means the null check and the call use the same delegate.
      PropertyChangedEventHandler handler = this.PropertyChanged;
      if (handler != null)
        handler(this, new PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// With no argument, the compiler passes the calling member's name, so a setter can call this
    /// without spelling its own name.
    /// </summary>
    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public float Certainty
    {
      get { return (float)GetValue(CertaintyProperty); }
      set { SetValue(CertaintyProperty, value); }
    }

    public int DwellTime { get; set; }

    public bool JoinResults
    {
      get { return m_bJoinResults; }
      set
      {
        m_bJoinResults = value;
        NotifyPropertyChanged("JoinResults");
      }
    }

    public override MotionSearchModes SearchMode { get { return MotionSearchModes.ClassifiedObject; } }

    #endregion

    #region Public Methods

    /// <summary>
    /// Make a copy of an object's search parameter settings,
    /// but not the user interface for the search parameters
    /// (the resultsetparameters class) or the set of devices.
    /// </summary>
    public ClassifiedObjectSearchParams Clone()
    {
      // DetectionRegion must be non-null here or Clone throws. Polygon is copied into a new list
      // of Point values, but only the outer Rods list is new: each inner rod list is still shared
      // with the original, so editing a rod's points changes both objects.
      return new ClassifiedObjectSearchParams()
      {
        DetectionRegion = new AnalyticROI()
        {
          Polygon = new System.Collections.Generic.List<Point>(DetectionRegion.Polygon),
          Rods = new System.Collections.Generic.List<System.Collections.Generic.List<Point>>(DetectionRegion.Rods),
        },
        Certainty = Certainty,
        DwellTime = DwellTime,
        JoinResults = JoinResults,
        JoinThreshold = JoinThreshold
      };
    }

    #endregion
  }
}
