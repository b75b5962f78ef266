using GuiClr.App;

namespace GuiClr.Setup
{
  /// <summary>
  /// A device's directory entry as a setup page names it: the device and the entry's path.
  /// </summary>
  public class DirectoryEntryDescriptor
  {
    public DirectoryEntryDescriptor( DeviceGid deviceGid, string path )
    {
      DeviceGid = deviceGid;
      Path = path;
    }

    public DeviceGid DeviceGid { get; }

    public string Path { get; }
  }

  public abstract partial class GidDirectorySetupPage
  {
    protected bool AttachToDirectory_( out GidIotaParameterProxy gidIotaParameterProxy, DirectoryEntryDescriptor entry )
    {
      return AttachToDirectory_( out gidIotaParameterProxy, entry.DeviceGid, entry.Path );
    }
  }
}
