namespace GuiClr.Client.ViewControls
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using boost;
  using std;
  using Owl;

  public partial class SitesVC : ModelControlBase
  {
    /// <summary>
    /// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
    /// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
    /// </summary>
    protected override unsafe SitesModel* CreateModel_(SitesModel* p0)
    {
      return p0;
    }

    protected override void AttachCbs_()
    {
    }

    /// <summary>
    /// Raised with no arguments; listeners must query the model themselves to learn what changed
    /// about the site.
    /// </summary>
    public event VoidHandler SiteChanged;

    public SitesVC()
        : base()
    {

    }

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    /// <summary>
    /// Copies the delegate to a local first so a listener unsubscribing on another thread between
    /// the null check and the call cannot cause a null invocation.
    /// </summary>
    protected void raise_SiteChanged()
    {
      VoidHandler handler = SiteChanged;
      if (handler != null)
      {
        handler();
      }
    }
  }
}
