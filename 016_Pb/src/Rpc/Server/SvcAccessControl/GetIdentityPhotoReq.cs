/*
 * Defines a protobuf-net message that wraps the client-side GetIdentityPhotoReq as field 1 and
 * adds an optional client_session byte array as field 2. Null is the absent state for both fields,
 * so neither is written while null. The client_sessionSpecified property and
 * ShouldSerializeclient_session both read whether the array is null. Every setter raises
 * PropertyChanged.
 */
namespace Pb.Rpc.Server.SvcAccessControl
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetIdentityPhotoReq")]
  public class GetIdentityPhotoReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A null base_param is the declared default and is left out of the encoded message.
    /// </summary>
    private Pb.Rpc.Client.SvcAccessControl.GetIdentityPhotoReq _base_param = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Rpc.Client.SvcAccessControl.GetIdentityPhotoReq base_param
    {
      get { return _base_param; }
      set { _base_param = value; OnPropertyChanged("base_param"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_sessionSpecified
    {
      get { return _client_session != null; }
      set
      {
        // This acts only on a change of state. Turning the flag off while an array is held sets it
        // to null. Turning the flag on while the array is null stores this.client_session, which
        // is itself null, so the flag stays false. An empty array still counts as present.
        if(value == (_client_session== null))
        {
          _client_session = value ? this.client_session : (byte[])null;
        }
      }
    }
    /// <summary>
    /// protobuf-net checks this by name, so a zero-length array is still written as an empty field
    /// 2, while null is omitted.
    /// </summary>
    private bool ShouldSerializeclient_session() { return client_sessionSpecified; }
    private void Resetclient_session() { client_sessionSpecified = false; }
    private byte[] _client_session = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"client_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] client_session
    {
      get { return _client_session ?? null; }
      set { _client_session = value; OnPropertyChanged("client_session"); }
    }

    /// <summary>
    /// Holds undeclared fields so they survive a decode followed by an encode. It is created
    /// lazily, only when createIfMissing is true.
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
