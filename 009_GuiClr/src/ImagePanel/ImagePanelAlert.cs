using System;
using System.Drawing;
using Owl;
using CmnSys;

namespace GuiClr.ImagePanel
{
  /// <summary>
  /// Base for alert kinds shown in an image panel; subclasses supply type, id, ordering and
  /// acknowledge behaviour.
  /// </summary>
  public abstract class ImagePanelAlert : IDisposable
  {
    /// <summary>
    /// Devices exposes the native vector owned by m_pNativeImpl; the setter copies into it through
    /// Assign rather than replacing it.
    /// </summary>
    public unsafe DeviceAddressVect_t*  Devices
    {
      get { return (DeviceAddressVect_t*)m_pNativeImpl.GetRef(); }
      set { DeviceAddressVect.Assign( (DeviceAddressVect_t*)m_pNativeImpl.GetRef(), value ); }
    }
    /// <summary>
    /// The user defined title, which appears in the image panel.
    /// </summary>
    public string                       Title
    {
      get { return m_pTitle; }
      set { m_pTitle = value; }
    }
    /// <summary>
    /// The user defined Image, which appears in the image panel.
    /// </summary>
    public Image                        Image
    {
      get { return m_pImage; }
      set { m_pImage = value; }
    }
    #region alert type specific properties
    /// <summary>
    /// Alert type.
    /// </summary>
    public abstract ImagePanelAlertType_t     Type                { get; }
    /// <summary>
    /// Whether the alert type is capable of being acknowledged.
    /// </summary>
    public abstract bool                      CanAcknowledge      { get; }
    /// <summary>
    /// Unique identifier for the alert type.
    /// </summary>
    public abstract string                    Id                  { get; }
    #endregion

    #region comparison

    /// <summary>
    /// Ordering between alerts is left to each subclass.
    /// </summary>
    public abstract int    CompareTo( ImagePanelAlert pOther );

    #endregion

    #region Acknowledge

    /// <summary>
    /// Does nothing by default; subclasses that report CanAcknowledge override it.
    /// </summary>
    public virtual   void   Acknowledge()                        { }
    public           string AcknowledgeToolTip
    {
      get { return m_pAcknowledgeToolTip; }
      set { m_pAcknowledgeToolTip = value; }
    }

    #endregion

    #region Clear, ReuseImagePanels

    /// <summary>
    /// Clearing removes the alert from the manager singleton, and overrides are expected to keep
    /// that removal.
    /// </summary>
    public virtual void Clear()
    {
      ImagePanelAlertManager.Instance.RemoveAlert( this );
    }
    /// <summary>
    /// Defaults: panels are reused, the view is always focused, panels stay open on clear, and
    /// selection does not clear the alert.
    /// </summary>
    public virtual bool ReuseImagePanels                         { get { return true; } }
    public virtual bool AlwaysFocusView                          { get { return true; } }
    public virtual bool CloseImagePanelsOnClear                  { get { return false; } }
    public virtual bool ClearOnSelection                         { get { return false; } }
    #endregion

    #region native ImagePanelAlertNativeImpl operations
    private unsafe ImagePanelAlertNativeImpl* NativeImpl
    {
      get { return m_pNativeImpl.GetRef(); }
    }
    #endregion

    /// <summary>
    /// The native impl is disposed only on the disposing path; from the finalizer the managed
    /// wrapper is left alone.
    /// </summary>
    protected virtual void Dispose( bool e )  {  if( e ) m_pNativeImpl.Dispose();  }
    ~ImagePanelAlert( ) { Dispose(false); }
    public void Dispose( ) { Dispose(true); System.GC.SuppressFinalize(this); }

    private string                                   m_pTitle;
    private Image                                    m_pImage;
    private string                                   m_pAcknowledgeToolTip;
    private readonly Owl.ImagePanelAlertNativeImplPtr  m_pNativeImpl;
  }
}
