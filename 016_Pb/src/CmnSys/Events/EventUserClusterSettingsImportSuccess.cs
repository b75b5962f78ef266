/*
 * Defines a protobuf-net message of eight optional fields: a user id, name and uuid, a client id,
 * name and IP, and the byte arrays settings_flags and settings_failed_flags. Numbers and strings
 * are stored in nullable fields, and null there means absent. XSpecified properties read and
 * toggle presence and drive ShouldSerializeX and ResetX, which protobuf-net and
 * System.ComponentModel call by name. Each property setter raises PropertyChanged, and fields not
 * known to this class are held in an extension object so they are not lost on re-serialization.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Xml.Serialization;

namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserClusterSettingsImportSuccess")]
  public class EventUserClusterSettingsImportSuccess : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null marks a field as absent, so it is left out when the message is written.
    /// </summary>
    private uint? _user_id;
    private string _user_name;
    private Pb.Legacy.Eagle.Uuid _client_id = null;
    private string _client_name;
    private byte[] _settings_flags;
    private byte[] _settings_failed_flags;
    private byte[] _user_uuid;
    private Pb.Net.AddrIp _client_ip = null;
    /// <summary>
    /// FixedSize: user_id always occupies four bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      // An absent id reads as 0.
      get { return _user_id ?? default(uint); }
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Changes presence only when it differs from the current state; true stores 0, false clears
      // the id.
      set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    /// <summary>
    /// Reset clears presence through the Specified setter, so it raises no PropertyChanged.
    /// </summary>
    private void Resetuser_id() { user_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // Absent reads as an empty string; null assigned here marks it absent.
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      // True on an absent name stores "" and makes it present.
      set { if (value == (_user_name == null)) _user_name = value ? user_name : (string)null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    /// <summary>
    /// client_id is a message reference with no Specified pair; null means it is not written.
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
    /// Stored by reference, so later changes to the caller's array show up in this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"settings_flags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] settings_flags
    {
      get { return _settings_flags; }
      set { _settings_flags = value; OnPropertyChanged("settings_flags"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool settings_flagsSpecified
    {
      get { return _settings_flags != null; }
      // The getter yields the null field itself, so true alone cannot make an absent array
      // present.
      set { if (value == (_settings_flags == null)) _settings_flags = value ? settings_flags : (byte[])null; }
    }
    private bool ShouldSerializesettings_flags() { return settings_flagsSpecified; }
    private void Resetsettings_flags() { settings_flagsSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"settings_failed_flags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] settings_failed_flags
    {
      get { return _settings_failed_flags; }
      set { _settings_failed_flags = value; OnPropertyChanged("settings_failed_flags"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool settings_failed_flagsSpecified
    {
      get { return _settings_failed_flags != null; }
      // Presence follows the reference: any non-null array, even of length 0, is written.
      set { if (value == (_settings_failed_flags == null)) _settings_failed_flags = value ? settings_failed_flags : (byte[])null; }
    }
    private bool ShouldSerializesettings_failed_flags() { return settings_failed_flagsSpecified; }
    private void Resetsettings_failed_flags() { settings_failed_flagsSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      get { return _user_uuid; }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }
    [XmlIgnore][Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      // Setting true on a null uuid stores null again; assigning an array is the only way to make
      // it present.
      set { if (value == (_user_uuid == null)) _user_uuid = value ? user_uuid : (byte[])null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    /// <summary>
    /// Tag 8 here; the two flag arrays occupy 5 and 6 and push user_uuid to 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // The handler is read once so an unsubscribe racing with this call cannot null it after the
      // check.
      var handler = PropertyChanged;
      if (handler != null)
        handler(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Holds fields from the wire with no member here, created only when createIfMissing is true,
    /// so they are kept on a later write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
