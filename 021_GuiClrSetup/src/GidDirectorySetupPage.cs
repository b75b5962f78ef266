/*
 * Adds an attach overload that binds a GidIotaParameterProxy to a given DeviceGid and adds it to
 * the shared proxy list, so commit, restore and disposal treat it like the base proxies.
 */
using EagleClr;
using GuiClr.Iotas;
using GuiClr.Directory;
using GuiClr.App;

namespace GuiClr.Setup
{
  public abstract partial class GidDirectorySetupPage : DirectorySetupPage
  {
    /// <summary>
    /// Always deferred submit.
    /// </summary>
    public GidDirectorySetupPage() : base( false ) { }

    protected bool AttachToDirectory_( out GidIotaParameterProxy gidIotaParameterProxy, DeviceGid deviceGid, string directoryPath )
    {
      gidIotaParameterProxy = null;

      if( null == directoryPath || string.IsNullOrEmpty( directoryPath ) )
        return false;

      if( !CreateVC_() )
        return false;

      gidIotaParameterProxy = new GidIotaParameterProxy( deviceGid, m_directoryVC, directoryPath, m_bImmediateSubmit );
      m_iotaParameterProxiesList.Add( gidIotaParameterProxy );

      return true;
    }
  }
}
