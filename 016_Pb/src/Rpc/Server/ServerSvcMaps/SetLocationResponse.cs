/*
 * Defines a protobuf-net message that reports the outcome for one device: an optional gid (field
 * 1) and an optional integer error (field 2). SetRemoteCameraLocationRsp collects these messages
 * in its results list. The error is stored as a nullable, so an unset error is distinct from 0.
 * errorSpecified and ShouldSerializeerror both read that presence.
 */
namespace Pb.Rpc.Server.ServerSvcMaps
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetLocationResponse")]
  public class SetLocationResponse : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private Pb.CmnSys.Gid _device_gid = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get { return _error != null; }
      set
      {
        // This acts only on a change of state. Turning the flag on while the error is absent
        // stores 0. Turning it off while the error is present clears it. No PropertyChanged is
        // raised.
        if(value == (_error== null))
        {
          _error = value ? this.error : (int?)null;
        }
      }
    }
    /// <summary>
    /// protobuf-net uses this by name, so an error of 0 set explicitly is written, while an unset
    /// error is omitted.
    /// </summary>
    private bool ShouldSerializeerror() { return errorSpecified; }
    private void Reseterror() { errorSpecified = false; }
    private int? _error = default(int?);
    /// <summary>
    /// The TwosComplement format encodes the value as a plain varint, so a negative error such as
    /// -1 takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int error
    {
      get { return _error ?? default(int); }
      set { _error = value; OnPropertyChanged("error"); }
    }

    /// <summary>
    /// Preserves fields with undeclared numbers across a decode and re-encode. It is created only
    /// when createIfMissing is true.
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
