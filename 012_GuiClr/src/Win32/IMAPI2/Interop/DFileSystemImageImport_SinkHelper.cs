namespace Win32.IMAPI2.Interop
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// The sink that DFileSystemImageImport_EventProvider hands to the image import's connection point:
  /// each UpdateImport call goes to the one delegate it wraps. Cookie holds what Advise returned.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class DFileSystemImageImport_SinkHelper : DFileSystemImageImportEvents
  {
    public DFileSystemImageImport_SinkHelper(DFileSystemImageImport_EventHandler eventHandler)
    {
      UpdateDelegate = eventHandler ?? throw new System.ArgumentNullException(nameof(eventHandler));
    }

    public int Cookie { get; set; }

    public DFileSystemImageImport_EventHandler UpdateDelegate { get; set; }

    public void UpdateImport(object sender, object progress) => UpdateDelegate(sender, progress);
  }
}
