/*
 * Defines a protobuf-net message with seven optional fields: a user id, name and uuid, a client
 * id, name and IP, and a signed error code. Presence of numbers and strings is a non-null nullable
 * backing field. Each XSpecified property reports and toggles that presence, and the
 * ShouldSerializeX and ResetX methods let serializers skip absent fields or clear them. Property
 * setters raise PropertyChanged, and unknown fields read from the wire survive in an extension
 * object.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserClusterSettingsImportFail")]
  public class EventUserClusterSettingsImportFail : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Each nullable field is null until set, and only set fields are serialized.
    /// </summary>
    private uint? _user_id;
    private string _user_name;
    private Pb.Legacy.Eagle.Uuid _client_id = null;
    private string _client_name;
    private int? _error;
    private byte[] _user_uuid;
    private Pb.Net.AddrIp _client_ip = null;
    /// <summary>
    /// FixedSize encodes user_id as fixed32, always four bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      // Returns 0 for an absent id.
      get { return _user_id ?? default(uint); }
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Only switches presence when the state actually changes; true fills in 0, false discards
      // the stored id.
      set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    /// <summary>
    /// Strings are length-delimited; an empty string that was assigned is still written, unlike an
    /// absent one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // An absent name reads as "", not null.
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      set { if (value == (_user_name == null)) _user_name = value ? user_name : (string)null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    /// <summary>
    /// Presence for client_id is a non-null reference; it has no Specified or ShouldSerialize
    /// helper.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Legacy.Eagle.Uuid client_id
    {
      get { return _client_id; }
      set { _client_id = value; OnPropertyChanged("client_id"); }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged("client_name"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool client_nameSpecified
    {
      get { return _client_name != null; }
      set { if (value == (_client_name == null)) _client_name = value ? client_name : (string)null; }
    }
    private bool ShouldSerializeclient_name() { return client_nameSpecified; }
    private void Resetclient_name() { client_nameSpecified = false; }

    /// <summary>
    /// ZigZag keeps small negative codes short: -2 encodes as 3, one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int error
    {
      get { return _error ?? default(int); }
      set { _error = value; OnPropertyChanged("error"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool errorSpecified
    {
      get { return _error != null; }
      // Setting true on an absent error stores 0 so it is written; false removes it.
      set { if (value == (_error == null)) _error = value ? error : (int?)null; }
    }
    private bool ShouldSerializeerror() { return errorSpecified; }
    private void Reseterror() { errorSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      get { return _user_uuid; }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      // With the field null, setting true reassigns null, so the uuid stays absent until an array
      // is assigned.
      set { if (value == (_user_uuid == null)) _user_uuid = value ? user_uuid : (byte[])null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      // Invoked only when at least one handler is attached.
      if (handler != null)
        handler(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Keeps unrecognised fields for round-tripping; created on demand when createIfMissing is
    /// true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
