/*
 * Defines a protobuf-net message that wraps the client-side UnsubscribeDoorEventsReq as field 1
 * and adds an optional client_session byte array as field 2. Both fields use null to mean absent
 * and are omitted from the output while null. The client_sessionSpecified property and
 * ShouldSerializeclient_session both test the array against null. Each setter raises
 * PropertyChanged with its property name.
 */
namespace Pb.Rpc.Server.SvcAccessControl
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnsubscribeDoorEventsReq")]
  public class UnsubscribeDoorEventsReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// A null base_param matches the declared default and is not written.
    /// </summary>
    private Pb.Rpc.Client.SvcAccessControl.UnsubscribeDoorEventsReq _base_param = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"base_param", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Rpc.Client.SvcAccessControl.UnsubscribeDoorEventsReq base_param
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
        // This acts only when the requested state differs from the current one. Setting false
        // while an array is held makes it null. Setting true while it is null reassigns null from
        // the getter, so the flag still reads false afterwards. An empty array remains present.
        if(value == (_client_session== null))
        {
          _client_session = value ? this.client_session : (byte[])null;
        }
      }
    }
    /// <summary>
    /// protobuf-net calls this by name, so any non-null array, even a zero-length one, is written
    /// as field 2.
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
    /// Holds unknown fields read during decoding so they can be emitted again. It is allocated only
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
