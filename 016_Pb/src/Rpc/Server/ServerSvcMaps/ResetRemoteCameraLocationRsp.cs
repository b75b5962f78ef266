/*
 * Defines a protobuf-net response message that carries a repeated list of ResetLocationResponse
 * entries as field 1, one gid-and-error pair per entry. The list exists from construction and
 * cannot be replaced, only filled.
 */
namespace Pb.Rpc.Server.ServerSvcMaps
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResetRemoteCameraLocationRsp")]
  public class ResetRemoteCameraLocationRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Because the list is readonly, merging into an existing object appends the decoded results
    /// after those already present. An empty list encodes as no field-1 entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ResetLocationResponse> _results = new global::System.Collections.Generic.List<ResetLocationResponse>();
    [global::System.ObsoleteAttribute]
    [global::ProtoBuf.ProtoMember(1, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResetLocationResponse> results
    {
      get { return _results; }
    }

    /// <summary>
    /// Stores fields with undeclared numbers so that they survive a decode followed by an encode.
    /// The object is created on demand, only when createIfMissing is true.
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
