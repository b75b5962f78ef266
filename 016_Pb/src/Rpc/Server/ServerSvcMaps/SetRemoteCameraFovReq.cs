/*
 * Defines a protobuf-net request message that carries a repeated list of SetCameraFov entries as
 * field 1, one entry per device. The list exists from construction and has no setter, so callers
 * add entries to it.
 */
namespace Pb.Rpc.Server.ServerSvcMaps
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetRemoteCameraFovReq")]
  public class SetRemoteCameraFovReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Because the list is readonly, merging into an existing object appends the decoded entries
    /// after those already there. An empty list writes nothing for field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SetCameraFov> _camera_fovs = new global::System.Collections.Generic.List<SetCameraFov>();
    [global::ProtoBuf.ProtoMember(1, Name=@"camera_fovs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SetCameraFov> camera_fovs
    {
      get { return _camera_fovs; }
    }

    /// <summary>
    /// Keeps undeclared fields so that they round-trip. It is created lazily, only when
    /// createIfMissing is true.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
  }

}
