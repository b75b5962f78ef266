/*
 * Declares a protobuf-net message with eight optional fields, numbered 1 to 8: a fixed32 user id,
 * three strings, two byte arrays, and two nested messages of types Gid and Pb.Net.AddrIp. Each
 * value sits in a nullable backing field, where null means the field is absent and is not written.
 * Six fields are paired with a Specified property and with ShouldSerialize and Reset methods that
 * work on that null state. The two nested messages count as present whenever their reference is
 * non-null. Every setter raises PropertyChanged, and wire fields that the contract does not
 * declare go into a lazily created extension object.
 */
namespace Pb.CmnSys.Events {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserMapModify")]
  public class EventUserMapModify : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {

    /// <summary>
    /// Null means field 1 is absent. Any assigned number, 0 included, counts as present.
    /// </summary>
    private uint? _user_id;
    /// <summary>
    /// FixedSize writes the id as a four-byte fixed32 instead of a varint, so an id of 5 still
    /// takes four bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id {
      // Returns 0 when unset, so reading the id cannot tell an absent id from an id of 0. Use
      // user_idSpecified for that.
      get { return _user_id ?? default(uint); }
      set {
        _user_id = value;
        OnPropertyChanged("user_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Acts only when the request differs from the current state. If the id is unset, setting
      // true stores the getter's 0, so field 1 is then written as 0. Setting false nulls the field
      // without raising PropertyChanged.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
    }
    /// <summary>
    /// These names follow the ShouldSerialize and Reset conventions that serializers and designers
    /// look up by reflection.
    /// </summary>
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private string _user_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name {
      // Reads as an empty string when absent, whereas assigning an empty string makes the field
      // present.
      get { return _user_name ?? ""; }
      set {
        _user_name = value;
        OnPropertyChanged("user_name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    private byte[] _client_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] client_id {
      // Returns the stored array itself, or null when absent. The setter keeps the caller's
      // reference, so later edits to that array show up in this message.
      get { return _client_id; }
      set {
        _client_id = value;
        OnPropertyChanged("client_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_idSpecified
    {
      get { return _client_id != null; }
      // While the field is null, the getter also returns null, so setting true leaves it absent.
      // Only assigning an array makes field 3 present.
      set { if (value == (_client_id == null)) _client_id = value ? this.client_id : (byte[])null; }
    }
    private bool ShouldSerializeclient_id() { return client_idSpecified;}
    private void Resetclient_id() { client_idSpecified = false; }

    private string _client_name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name {
      get { return _client_name ?? ""; }
      set {
        _client_name = value;
        OnPropertyChanged("client_name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_nameSpecified
    {
      get { return _client_name != null; }
      set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
    }
    private bool ShouldSerializeclient_name() { return client_nameSpecified; }
    private void Resetclient_name() { client_nameSpecified = false; }

    private Gid _map_gid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"map_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid map_gid {
      get { return _map_gid; }
      set {
        _map_gid = value;
        OnPropertyChanged("map_gid");
      }
    }

    private string _map_name;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"map_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string map_name {
      get { return _map_name ?? ""; }
      set {
        _map_name = value;
        OnPropertyChanged("map_name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool map_nameSpecified
    {
      get { return _map_name != null; }
      set { if (value == (_map_name == null)) _map_name = value ? this.map_name : (string)null; }
    }
    private bool ShouldSerializemap_name() { return map_nameSpecified; }
    private void Resetmap_name() { map_nameSpecified = false; }

    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid {
      get { return _user_uuid; }
      set {
        _user_uuid = value;
        OnPropertyChanged("user_uuid");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    private Pb.Net.AddrIp _client_ip;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.AddrIp client_ip {
      get { return _client_ip; }
      set {
        _client_ip = value;
        OnPropertyChanged("client_ip");
      }
    }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Virtual so a subclass can extend it. Nothing happens when no handler is attached.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Filled on demand through Extensible.GetExtensionObject to keep fields read from the wire
    /// that this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
