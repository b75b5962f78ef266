/*
 * Defines a protobuf-net request message that carries a repeated list of device gids as field 1.
 * The list is created together with the object and has no setter, so callers fill it in place. An
 * empty list writes no field-1 entries at all.
 */
namespace Pb.Rpc.Server.ServerSvcMaps
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResetRemoteCameraLocationReq")]
  public class ResetRemoteCameraLocationReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Because the field is readonly, the same list lives as long as the object. When protobuf-net
    /// merges data into an existing instance, it appends the decoded gids after any gids already in
    /// the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Gid> _device_gids = new global::System.Collections.Generic.List<Pb.CmnSys.Gid>();
    [global::System.ObsoleteAttribute]
    [global::ProtoBuf.ProtoMember(1, Name=@"device_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Gid> device_gids
    {
      get { return _device_gids; }
    }

    /// <summary>
    /// Holds any fields whose numbers this class does not declare, so decoded unknown data can be
    /// written back out. Extensible.GetExtensionObject creates this object lazily, and only when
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
