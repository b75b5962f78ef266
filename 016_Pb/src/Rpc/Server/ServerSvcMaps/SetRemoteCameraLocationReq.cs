/*
 * Defines a protobuf-net request message that carries a repeated list of SetCameraLocation entries
 * as field 1. The list is built with the object and can only be filled in place, never replaced.
 */
namespace Pb.Rpc.Server.ServerSvcMaps
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetRemoteCameraLocationReq")]
  public class SetRemoteCameraLocationReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Because the list is readonly, merging into an existing instance appends the decoded entries
    /// after those already present. An empty list encodes as no field-1 entries at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SetCameraLocation> _camera_locations = new global::System.Collections.Generic.List<SetCameraLocation>();
    [global::ProtoBuf.ProtoMember(1, Name=@"camera_locations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SetCameraLocation> camera_locations
    {
      get { return _camera_locations; }
    }

    /// <summary>
    /// Stores any fields this class does not declare, so decoded unknown data is not lost on
    /// re-encode. Extensible.GetExtensionObject creates it only when createIfMissing is true.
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
