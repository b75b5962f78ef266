/*
 * Holds one event's data as a protobuf-net message with nine optional fields, tags 1 to 9,
 * covering a user, a client, a digital output and a client address. It raises PropertyChanged on
 * every property assignment. Scalar, string and byte-array fields keep a nullable backing field so
 * that "never set" can be told apart from a default value. The matching Specified property and the
 * private ShouldSerialize/Reset pair expose that presence to the serializer. Message-typed fields
 * have no such pair, and a null reference is what marks them absent. Fields with undeclared tags
 * that are met while reading are kept in the extension object so they can be written back out.
 */
namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserDigitalOutputTriggered")]
  public class EventUserDigitalOutputTriggered : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    public EventUserDigitalOutputTriggered() {}
    
    /// <summary>
    /// Null means never set or cleared; the getter then reads 0, so code that must tell an explicit
    /// 0 from absence has to check user_idSpecified.
    /// </summary>
    private uint? _user_id;
    /// <summary>
    /// TwosComplement writes the number as a plain varint. The tag numbers are part of the wire
    /// format, so renumbering a member makes already-encoded messages decode into the wrong fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      // Any assignment, including 0, marks the field present, and PropertyChanged fires even when
      // the value is unchanged.
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Acts only when the requested state differs from the current one. Setting true on an unset
      // field stores the getter's fallback 0, so the field becomes present with value 0; setting
      // false clears it to null. No PropertyChanged is raised here.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net consults ShouldSerialize-named methods when writing, so an unset field is left
    /// off the wire; Reset returns it to absent.
    /// </summary>
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }
    
    private string _user_name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // Unset or null reads as the empty string, so an empty name and a missing one look alike
      // through this getter; assigning null clears presence.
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
    /// No Specified flag for this message-typed member: null is absence and the member is simply
    /// not written.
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
    
    private global::Pb.CmnSys.DigitalIo.DigitalOutputUid _digital_output_uid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"digital_output_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.DigitalIo.DigitalOutputUid digital_output_uid
    {
      get { return _digital_output_uid; }
      set { _digital_output_uid = value; OnPropertyChanged("digital_output_uid"); }
    }
    
    private string _digital_output_name;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"digital_output_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string digital_output_name
    {
      get { return _digital_output_name ?? ""; }
      set { _digital_output_name = value; OnPropertyChanged("digital_output_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool digital_output_nameSpecified
    {
      get { return _digital_output_name != null; }
      set { if (value == (_digital_output_name == null)) _digital_output_name = value ? this.digital_output_name : (string)null; }
    }
    private bool ShouldSerializedigital_output_name() { return digital_output_nameSpecified; }
    private void Resetdigital_output_name() { digital_output_nameSpecified = false; }
    
    /// <summary>
    /// As with the other message-typed members, a null value leaves tag 7 out of the output.
    /// </summary>
    private Gid _digital_output_gid;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"digital_output_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid digital_output_gid
    {
      get { return _digital_output_gid; }
      set { _digital_output_gid = value; OnPropertyChanged("digital_output_gid"); }
    }
    
    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      // Unlike the string fields, an unset array reads back as null rather than an empty array, so
      // callers must null-check.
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
    
    private global::Pb.Net.AddrIp _client_ip;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Receives the wire field name from each setter; with no subscribers nothing happens.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    
    /// <summary>
    /// Created lazily to hold fields whose tags this class does not declare, so reading and
    /// re-writing a message keeps them. A call with createIfMissing false returns without creating
    /// a store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
