/*
 * Defines a protobuf-net request and response for asking which server is elected. The request has
 * no fields. The response carries an optional server id as bytes and an optional is_local flag.
 * Both response fields use nullable storage with Specified, ShouldSerialize and Reset members, so
 * an unset field is left out of the output and differs from an empty array or false.
 */
namespace Pb.Rpc.SvcTestSys
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterElectionWhoIsElectedReq")]
  public class MasterElectionWhoIsElectedReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;
    public MasterElectionWhoIsElectedReq() {}
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterElectionWhoIsElectedRsp")]
  public class MasterElectionWhoIsElectedRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means absent; the array is held by reference.
    /// </summary>
    private byte[] _elected_server_id;

    /// <summary>
    /// Nullable so that "not set" differs from false. Only is_localSpecified exposes that
    /// difference, since the is_local getter returns false in both cases.
    /// </summary>
    private bool? _is_local;

    private global::ProtoBuf.IExtension extensionObject;
    public MasterElectionWhoIsElectedRsp() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"elected_server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] elected_server_id
    {
      get { return _elected_server_id; }
      set { _elected_server_id = value; OnPropertyChanged("elected_server_id"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool elected_server_idSpecified
    {
      get { return _elected_server_id != null; }
      // Acts only when the requested state differs from the current one. False on a set id clears
      // it; true on a null id leaves it null.
      set { if (value == (_elected_server_id == null)) _elected_server_id = value ? elected_server_id : (byte[])null; }
    }
    private bool ShouldSerializeelected_server_id() { return elected_server_idSpecified; }
    private void Resetelected_server_id() { elected_server_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_local", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_local
    {
      // Worked case: after is_local = true and then is_localSpecified = false, _is_local is null.
      // This getter then returns false and ShouldSerializeis_local returns false, so the field is
      // omitted.
      get { return _is_local ?? default(bool); }
      set { _is_local = value; OnPropertyChanged("is_local"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_localSpecified
    {
      get { return _is_local != null; }
      // Unlike the byte-array case, true on an unset flag stores false, because the is_local
      // getter yields false for null. The field is then written as false.
      set { if (value == (_is_local == null)) _is_local = value ? is_local : (bool?)null; }
    }
    private bool ShouldSerializeis_local() { return is_localSpecified; }
    /// <summary>
    /// Found by name through reflection. It clears the flag back to unset without raising
    /// PropertyChanged.
    /// </summary>
    private void Resetis_local() { is_localSpecified = false; }
    
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
