/*
 * Declares a protobuf-net message of eight optional fields numbered 1 to 8: a user id written as
 * fixed32, three strings, two byte arrays, and nested Gid and Pb.Net.AddrIp messages. A null
 * backing field marks a field as absent, and absent fields are not serialized. Six fields carry a
 * Specified property with ShouldSerialize and Reset methods over that null state. The two nested
 * messages are present whenever their references are non-null. Setters raise PropertyChanged, and
 * wire fields outside this contract are retained in an extension object created on demand.
 */
namespace Pb.CmnSys.Events {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserWebLinkModify")]
  public class EventUserWebLinkModify : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged {

    private uint? _user_id;
    /// <summary>
    /// Fixed32 encoding: every id takes exactly four bytes, so an id of 1 costs four bytes rather
    /// than one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id {
      // The getter substitutes 0 for an absent id, so a caller must check user_idSpecified to know
      // whether field 1 was sent.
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
      // Only a change of presence has an effect. If the id is unset, setting true stores 0. If the
      // id is set, setting false stores null. PropertyChanged is not raised either way.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
    }
    /// <summary>
    /// Ties serialization of field 1 to user_idSpecified. Resetuser_id clears the id through that
    /// same property.
    /// </summary>
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private string _user_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name {
      // An absent name reads as an empty string, so a value that was sent as an empty string looks
      // the same until user_nameSpecified is checked.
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
      // The array is neither copied on set nor on get, so mutating it in place alters what this
      // message will serialize.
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
      // Because the getter returns null while absent, setting true keeps the field absent. Field 3
      // becomes present only when an array is assigned.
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

    private Gid _web_link_gid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"web_link_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid web_link_gid {
      get { return _web_link_gid; }
      set {
        _web_link_gid = value;
        OnPropertyChanged("web_link_gid");
      }
    }

    private string _web_link_name;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"web_link_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string web_link_name {
      get { return _web_link_name ?? ""; }
      set {
        _web_link_name = value;
        OnPropertyChanged("web_link_name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool web_link_nameSpecified
    {
      get { return _web_link_name != null; }
      // Setting false discards any stored name. Setting true while it is absent stores an empty
      // string, so field 6 is then written.
      set { if (value == (_web_link_name == null)) _web_link_name = value ? this.web_link_name : (string)null; }
    }
    private bool ShouldSerializeweb_link_name() { return web_link_nameSpecified; }
    private void Resetweb_link_name() { web_link_nameSpecified = false; }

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
      // The same rule as client_idSpecified applies: true on a null array leaves field 7 absent.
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
    protected virtual void OnPropertyChanged(string propertyName)
    {
        // No handler means no event. It is virtual, so a subclass can intercept every setter's
        // notification.
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Reached only through the IExtensible interface. It allocates the extension object when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
