/*
 * Holds one event's data as a protobuf-net message with eleven optional fields, tags 1 to 11. The
 * fields describe two parties, each with an id, a name and a client id and name: a user with the
 * plain field names and a second user and client with kicking_-prefixed names. A user uuid byte
 * array for each party and a client address follow. Every scalar, string and array field stores a
 * nullable backing value behind a Specified flag and a ShouldSerialize/Reset pair, so that only
 * the fields actually assigned are written. Each property setter raises PropertyChanged, and
 * fields with unknown tags that are read from the wire are kept in the extension object for
 * re-writing.
 */
namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserForcedLogout")]
  public class EventUserForcedLogout : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public EventUserForcedLogout() {}
    
    /// <summary>
    /// Presence lives in the nullable: null means absent, and the public getter hides that by
    /// returning 0.
    /// </summary>
    private uint? _user_id;
    /// <summary>
    /// With TwosComplement, user_id = 300 is written as the key byte 0x08 (tag 1, varint) followed
    /// by 0xAC 0x02; an unset user_id writes nothing at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Toggling presence without a value: true on an unset field stores 0 as an explicit value,
      // false discards whatever was stored, and an unchanged state is a no-op.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net calls this before writing tag 1, so the field is emitted only when a value was
    /// assigned, even if that value is 0.
    /// </summary>
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }
    
    private string _user_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // Null and unset both read as the empty string; only client code checking user_nameSpecified
      // can see the difference.
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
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
    
    /// <summary>
    /// Message-typed, so there is no Specified flag; assigning null is the only way to keep tag 3
    /// off the wire.
    /// </summary>
    private global::Pb.Legacy.Eagle.Uuid _client_id;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Legacy.Eagle.Uuid client_id
    {
      get { return _client_id; }
      set { _client_id = value; OnPropertyChanged("client_id"); }
    }
    
    private string _client_name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged("client_name"); }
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
    
    /// <summary>
    /// Second party's id, kept separate from _user_id with its own presence state, so one may be
    /// present while the other is absent.
    /// </summary>
    private uint? _kicking_user_id;
    /// <summary>
    /// Tag 5 with a varint, so its key byte is 0x28; the value bytes follow the same varint rule as
    /// user_id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"kicking_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint kicking_user_id
    {
      get { return _kicking_user_id ?? default(uint); }
      // PropertyChanged is raised with "kicking_user_id" on every assignment, also when the same
      // value is assigned again.
      set { _kicking_user_id = value; OnPropertyChanged("kicking_user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool kicking_user_idSpecified
    {
      get { return _kicking_user_id != null; }
      // Setting this true stores 0 only when no value exists yet; an existing id is left
      // untouched.
      set { if (value == (_kicking_user_id == null)) _kicking_user_id = value ? this.kicking_user_id : (uint?)null; }
    }
    private bool ShouldSerializekicking_user_id() { return kicking_user_idSpecified; }
    private void Resetkicking_user_id() { kicking_user_idSpecified = false; }
    
    private string _kicking_user_name;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"kicking_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string kicking_user_name
    {
      get { return _kicking_user_name ?? ""; }
      set { _kicking_user_name = value; OnPropertyChanged("kicking_user_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool kicking_user_nameSpecified
    {
      get { return _kicking_user_name != null; }
      set { if (value == (_kicking_user_name == null)) _kicking_user_name = value ? this.kicking_user_name : (string)null; }
    }
    private bool ShouldSerializekicking_user_name() { return kicking_user_nameSpecified; }
    private void Resetkicking_user_name() { kicking_user_nameSpecified = false; }
    
    /// <summary>
    /// Like client_id, the second party's client id uses null for absence and has no Specified flag
    /// or PropertyChanged-free reset.
    /// </summary>
    private global::Pb.Legacy.Eagle.Uuid _kicking_client_id;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"kicking_client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Legacy.Eagle.Uuid kicking_client_id
    {
      get { return _kicking_client_id; }
      set { _kicking_client_id = value; OnPropertyChanged("kicking_client_id"); }
    }
    
    private string _kicking_client_name;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"kicking_client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string kicking_client_name
    {
      get { return _kicking_client_name ?? ""; }
      set { _kicking_client_name = value; OnPropertyChanged("kicking_client_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool kicking_client_nameSpecified
    {
      get { return _kicking_client_name != null; }
      set { if (value == (_kicking_client_name == null)) _kicking_client_name = value ? this.kicking_client_name : (string)null; }
    }
    private bool ShouldSerializekicking_client_name() { return kicking_client_nameSpecified; }
    private void Resetkicking_client_name() { kicking_client_nameSpecified = false; }
    
    /// <summary>
    /// Tags 9 and 10 follow the kicking_ fields, so the tag order differs from the order the
    /// parties appear in the names; only the tag numbers matter for decoding.
    /// </summary>
    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      // Returns null when unset, unlike the string members that fall back to "".
      get { return _user_uuid ?? null; }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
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
    
    private byte[] _kicking_user_uuid;
    /// <summary>
    /// Written length-delimited: key byte 0x52 (tag 10, wire type 2), then the array length, then
    /// its bytes; an empty but non-null array is still written with length 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"kicking_user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] kicking_user_uuid
    {
      get { return _kicking_user_uuid ?? null; }
      set { _kicking_user_uuid = value; OnPropertyChanged("kicking_user_uuid"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool kicking_user_uuidSpecified
    {
      get { return _kicking_user_uuid != null; }
      set { if (value == (_kicking_user_uuid == null)) _kicking_user_uuid = value ? this.kicking_user_uuid : (byte[])null; }
    }
    private bool ShouldSerializekicking_user_uuid() { return kicking_user_uuidSpecified; }
    private void Resetkicking_user_uuid() { kicking_user_uuidSpecified = false; }
    
    /// <summary>
    /// Null leaves tag 11 out of the message; there is no separate presence flag for it.
    /// </summary>
    private global::Pb.Net.AddrIp _client_ip;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Each setter passes the wire name of its field, so listeners can match on the same names the
    /// serializer uses.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    
    /// <summary>
    /// Unrecognised fields read from the wire are parked here and written back when the message is
    /// serialized again; it stays null until something requests creation.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
