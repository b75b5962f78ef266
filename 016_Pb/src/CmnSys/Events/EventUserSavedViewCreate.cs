/*
 * Holds a protobuf-net message for the creation of a saved view, with the acting user and client,
 * the new view, its creator and the client IP. Each string, number, enum or byte-array member
 * keeps a nullable backing field plus a Specified flag, and protobuf-net finds the ShouldSerialize
 * and Reset methods by name to skip absent members on write. Nested message members have no flag
 * and use null to mean absent. Setters raise PropertyChanged, and fields with undeclared tags are
 * kept in the extension object so they survive a decode and re-encode.
 */
using System;
using ProtoBuf;
using Pb.CmnSys.Events;

namespace Pb.CmnSys.Events
{
  [Serializable, ProtoContract(Name=@"EventUserSavedViewCreate")]
  public class EventUserSavedViewCreate : IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null marks the id as unset; the getter hides this by returning 0, so an explicit 0 is still
    /// written while an unset id writes nothing.
    /// </summary>
    private uint? _user_id;
    /// <summary>
    /// FixedSize writes the id as four fixed bytes rather than a varint; tag numbers must not
    /// change, or previously encoded data decodes into the wrong members.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      // Raises PropertyChanged on every assignment, even when the new value equals the old one.
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // Acts only when presence would flip: true on an absent id stores 0 through the getter,
      // false on a present id clears it, and neither path raises PropertyChanged.
      set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private string _user_name;
    [ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
    public string user_name
    {
      // Assigning null clears presence but readers still get ""; only user_nameSpecified tells an
      // unset name from an explicit empty one.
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

    private byte[] _client_id = null as byte[];
    [ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = DataFormat.Default)]
    public byte[] client_id
    {
      // Returns the stored array, so edits to its contents raise no PropertyChanged.
      get { return _client_id; }
      set { _client_id = value; OnPropertyChanged("client_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_idSpecified
    {
      get { return _client_id != null; }
      // The getter returns the raw field, so setting this true while the array is null leaves it
      // null and the flag false.
      set { if (value == (_client_id == null)) _client_id = value ? this.client_id : (byte[])null; }
    }
    private bool ShouldSerializeclient_id() { return client_idSpecified; }
    private void Resetclient_id() { client_idSpecified = false; }

    private string _client_name;
    [ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = DataFormat.Default)]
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
    /// A null Gid is treated as absent and is not written.
    /// </summary>
    private Gid _saved_view_gid = null;
    [ProtoMember(5, IsRequired = false, Name=@"saved_view_gid", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid saved_view_gid
    {
      get { return _saved_view_gid; }
      set { _saved_view_gid = value; OnPropertyChanged("saved_view_gid"); }
    }

    private string _saved_view_name;
    [ProtoMember(6, IsRequired = false, Name=@"saved_view_name", DataFormat = DataFormat.Default)]
    public string saved_view_name
    {
      get { return _saved_view_name ?? ""; }
      set { _saved_view_name = value; OnPropertyChanged("saved_view_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool saved_view_nameSpecified
    {
      get { return _saved_view_name != null; }
      set { if (value == (_saved_view_name == null)) _saved_view_name = value ? this.saved_view_name : (string)null; }
    }
    private bool ShouldSerializesaved_view_name() { return saved_view_nameSpecified; }
    private void Resetsaved_view_name() { saved_view_nameSpecified = false; }

    private Pb.CmnSys.SavedViews.Creator? _creator;
    /// <summary>
    /// TwosComplement writes the enum's numeric value as a varint.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name=@"creator", DataFormat = DataFormat.TwosComplement)]
    public Pb.CmnSys.SavedViews.Creator creator
    {
      // An unset creator reads as CREATOR_UNKNOWN, so only creatorSpecified separates an explicit
      // unknown from a missing value.
      get { return _creator ?? Pb.CmnSys.SavedViews.Creator.CREATOR_UNKNOWN; }
      set { _creator = value; OnPropertyChanged("creator"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool creatorSpecified
    {
      get { return _creator != null; }
      set { if (value == (_creator == null)) _creator = value ? this.creator : (Pb.CmnSys.SavedViews.Creator?)null; }
    }
    private bool ShouldSerializecreator() { return creatorSpecified; }
    private void Resetcreator() { creatorSpecified = false; }

    private byte[] _user_uuid = null as byte[];
    [ProtoMember(8, IsRequired = false, Name=@"user_uuid", DataFormat = DataFormat.Default)]
    public byte[] user_uuid
    {
      get { return _user_uuid; }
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

    private Pb.Net.AddrIp _client_ip = null;
    [ProtoMember(9, IsRequired = false, Name=@"client_ip", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }
    /// <summary>
    /// Filled lazily by Extensible.GetExtensionObject when createIfMissing is true; stays null
    /// otherwise.
    /// </summary>
    private IExtension extensionObject;
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
