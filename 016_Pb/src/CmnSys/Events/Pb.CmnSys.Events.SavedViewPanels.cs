/*
 * Two protobuf-net message contracts with the same shape: thirteen optional fields tagged 1 to 13,
 * which differ only in what fields 9 and 10 hold (a map Gid and name, or a device Gid and name).
 * Most scalar, string and byte-array fields sit in a nullable or reference backing field, where
 * null means "absent". The public getter substitutes a default, and a paired Specified property
 * reports and toggles presence. ShouldSerialize/Reset hooks expose that presence to serializers by
 * name convention. Every setter raises PropertyChanged. Wire fields the class does not map are
 * kept in an extension object, so they survive a read-then-write round trip.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Pb.CmnSys.SavedViews;
using Pb.Net;

namespace Pb.CmnSys.Events
{
/// <summary>
/// Wire name is fixed by the ProtoContract Name, so renaming the C# class does not change the
/// message identity used by protobuf-net.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserSavedViewMapPanel")]
public class EventUserSavedViewMapPanel : global::ProtoBuf.IExtensible, INotifyPropertyChanged
{
    /// <summary>
    /// Nullable so that "never set" can be told apart from an explicit 0; the public getter alone
    /// cannot show that difference.
    /// </summary>
    private uint? _user_id;
    private string _user_name;
    /// <summary>
    /// Byte arrays have no default substitution: the getter hands back null when absent, and the
    /// setter keeps the caller's array reference, so later edits to that array show through.
    /// </summary>
    private byte[] _client_id;
    private string _client_name;
    private bool? _is_added;
    /// <summary>
    /// Message-typed fields have no Specified pair; presence is simply a non-null reference.
    /// </summary>
    private Gid _saved_view_gid;
    private string _saved_view_name;
    /// <summary>
    /// Nullable enum, so an unset creator is distinct from one explicitly set to CREATOR_UNKNOWN,
    /// even though both read back the same.
    /// </summary>
    private Pb.CmnSys.SavedViews.Creator? _creator;
    private Gid _map_id;
    private string _map_name;
    private uint? _position;
    private byte[] _user_uuid;
    private Pb.Net.AddrIp _client_ip;
    
    public EventUserSavedViewMapPanel()
    {
    }

    /// <summary>
    /// FixedSize encodes as fixed32, always four bytes on the wire; a user_id of 5 takes 4 bytes
    /// here, not the 1 a varint would need. Changing DataFormat changes the wire type and breaks
    /// readers of existing data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
        // Absent reads as 0, so check user_idSpecified before treating 0 as a real id.
        get { return _user_id ?? default(uint); }
        // Any assignment, 0 included, marks the field present. The event fires even when the value
        // is unchanged.
        set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_idSpecified
    {
        get { return _user_id != null; }
        // Acts only when the requested state differs from the current one. Setting true while
        // absent stores the getter's current result, which is 0, so the field becomes present with
        // value 0. Setting false clears it to null. Neither path raises PropertyChanged.
        set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
    }
    /// <summary>
    /// Found by name by serializers that honour the ShouldSerializeX convention; it returns false
    /// while the backing field is null, so an absent field is not written.
    /// </summary>
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    /// <summary>
    /// Reset convention hook: clearing goes through the Specified setter, so it leaves the field
    /// absent rather than storing a default.
    /// </summary>
    private void Resetuser_id() { user_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
        // Null reads as an empty string, but assigning "" makes the field present, so "" is
        // written to the wire while null is not.
        get { return _user_name ?? ""; }
        set { _user_name = value; OnPropertyChanged("user_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_nameSpecified
    {
        get { return _user_name != null; }
        set { if (value == (_user_name == null)) _user_name = value ? user_name : (string)null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] client_id
    {
        // Unlike the string fields, no empty substitute is returned, so callers must handle null.
        get { return _client_id; }
        set { _client_id = value; OnPropertyChanged("client_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool client_idSpecified
    {
        get { return _client_id != null; }
        set { if (value == (_client_id == null)) _client_id = value ? client_id : (byte[])null; }
    }
    private bool ShouldSerializeclient_id() { return client_idSpecified; }
    private void Resetclient_id() { client_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
        // Same string rule as user_name: only a null backing field counts as absent.
        get { return _client_name ?? ""; }
        set { _client_name = value; OnPropertyChanged("client_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool client_nameSpecified
    {
        get { return _client_name != null; }
        set { if (value == (_client_name == null)) _client_name = value ? client_name : (string)null; }
    }
    private bool ShouldSerializeclient_name() { return client_nameSpecified; }
    private void Resetclient_name() { client_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_added", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_added
    {
        // Absent reads as false, which cannot be told apart from an explicit false without
        // is_addedSpecified.
        get { return _is_added ?? default(bool); }
        set { _is_added = value; OnPropertyChanged("is_added"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool is_addedSpecified
    {
        get { return _is_added != null; }
        set { if (value == (_is_added == null)) _is_added = value ? is_added : (bool?)null; }
    }
    private bool ShouldSerializeis_added() { return is_addedSpecified; }
    private void Resetis_added() { is_addedSpecified = false; }

    /// <summary>
    /// DefaultValue(null) together with the null check lets protobuf-net skip this field when no
    /// Gid is assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"saved_view_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Gid saved_view_gid
    {
        get { return _saved_view_gid; }
        set { _saved_view_gid = value; OnPropertyChanged("saved_view_gid"); }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"saved_view_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string saved_view_name
    {
        // Empty-string fallback as with the other strings; the presence check still looks at the
        // raw backing field.
        get { return _saved_view_name ?? ""; }
        set { _saved_view_name = value; OnPropertyChanged("saved_view_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool saved_view_nameSpecified
    {
        get { return _saved_view_name != null; }
        set { if (value == (_saved_view_name == null)) _saved_view_name = value ? saved_view_name : (string)null; }
    }
    private bool ShouldSerializesaved_view_name() { return saved_view_nameSpecified; }
    private void Resetsaved_view_name() { saved_view_nameSpecified = false; }

    /// <summary>
    /// TwosComplement writes the enum's integer as a plain varint, so a negative enum value, if one
    /// exists, would take ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"creator", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.SavedViews.Creator creator
    {
        // An absent creator reads back as CREATOR_UNKNOWN.
        get { return _creator ?? Pb.CmnSys.SavedViews.Creator.CREATOR_UNKNOWN; }
        set { _creator = value; OnPropertyChanged("creator"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool creatorSpecified
    {
        get { return _creator != null; }
        set { if (value == (_creator == null)) _creator = value ? creator : (Pb.CmnSys.SavedViews.Creator?)null; }
    }
    private bool ShouldSerializecreator() { return creatorSpecified; }
    private void Resetcreator() { creatorSpecified = false; }

    /// <summary>
    /// Field 9 carries a Gid here; the image-panel class below reuses tag 9 for its own Gid.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Gid map_id
    {
        get { return _map_id; }
        set { _map_id = value; OnPropertyChanged("map_id"); }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"map_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string map_name
    {
        // Field 10 string, paired with map_id; null reads as "".
        get { return _map_name ?? ""; }
        set { _map_name = value; OnPropertyChanged("map_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool map_nameSpecified
    {
        get { return _map_name != null; }
        set { if (value == (_map_name == null)) _map_name = value ? map_name : (string)null; }
    }
    private bool ShouldSerializemap_name() { return map_nameSpecified; }
    private void Resetmap_name() { map_nameSpecified = false; }

    /// <summary>
    /// Encoded as a varint: a position of 300 takes two bytes, while any value below 128 fits in
    /// one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint position
    {
        // Absent reads as 0, the same as an explicit first position, so use positionSpecified to
        // tell them apart.
        get { return _position ?? default(uint); }
        set { _position = value; OnPropertyChanged("position"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool positionSpecified
    {
        get { return _position != null; }
        set { if (value == (_position == null)) _position = value ? position : (uint?)null; }
    }
    private bool ShouldSerializeposition() { return positionSpecified; }
    private void Resetposition() { positionSpecified = false; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
        // Raw reference, no copy and no empty fallback, the same as client_id.
        get { return _user_uuid; }
        set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_uuidSpecified
    {
        get { return _user_uuid != null; }
        set { if (value == (_user_uuid == null)) _user_uuid = value ? user_uuid : (byte[])null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    /// <summary>
    /// Message-typed like the Gid fields, with no Specified pair: it is written only when non-null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Pb.Net.AddrIp client_ip
    {
        get { return _client_ip; }
        set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }
    /// <summary>
    /// Raised by every public setter above, but not by the Specified setters or the Reset hooks.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        // The null-conditional reads the delegate once, so removing the last handler between the
        // check and the call cannot cause a null dereference. The property names are string
        // literals, so renaming a property means updating its literal too.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Holds tags this contract does not declare, captured during deserialization and written back
    /// out on serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this through IExtensible; with createIfMissing false it can return null
    /// when no extra fields were read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Same field numbers and wire types as EventUserSavedViewMapPanel; only the meaning of tags 9 and
/// 10 differs. Bytes written by one class therefore parse into the other, and the map Gid and name
/// land in device_gid and device_name.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserSavedViewImagePanel")]
public class EventUserSavedViewImagePanel : global::ProtoBuf.IExtensible, INotifyPropertyChanged
{
    /// <summary>
    /// Backing fields follow the same null-means-absent scheme as the map-panel class; only
    /// _device_gid and _device_name differ.
    /// </summary>
    private uint? _user_id;
    private string _user_name;
    private byte[] _client_id;
    private string _client_name;
    private bool? _is_added;
    private Gid _saved_view_gid;
    private string _saved_view_name;
    private Pb.CmnSys.SavedViews.Creator? _creator;
    private Gid _device_gid;
    private string _device_name;
    private uint? _position;
    private byte[] _user_uuid;
    private Pb.Net.AddrIp _client_ip;
    
    public EventUserSavedViewImagePanel()
    {
    }

    /// <summary>
    /// Also fixed32, so both panel events encode user_id identically.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
        get { return _user_id ?? default(uint); }
        set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_idSpecified
    {
        get { return _user_id != null; }
        // Turning presence on stores 0. Turning it off discards the current id, with no change
        // notification.
        set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
        get { return _user_name ?? ""; }
        set { _user_name = value; OnPropertyChanged("user_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_nameSpecified
    {
        get { return _user_name != null; }
        set { if (value == (_user_name == null)) _user_name = value ? user_name : (string)null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] client_id
    {
        // The setter takes ownership of the caller's array reference; copy it first if the caller
        // will keep changing the bytes.
        get { return _client_id; }
        set { _client_id = value; OnPropertyChanged("client_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool client_idSpecified
    {
        get { return _client_id != null; }
        // Presence is tracked only through null, so an assigned zero-length array counts as
        // present and is written as an empty bytes field.
        set { if (value == (_client_id == null)) _client_id = value ? client_id : (byte[])null; }
    }
    private bool ShouldSerializeclient_id() { return client_idSpecified; }
    private void Resetclient_id() { client_idSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
        get { return _client_name ?? ""; }
        set { _client_name = value; OnPropertyChanged("client_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool client_nameSpecified
    {
        get { return _client_name != null; }
        set { if (value == (_client_name == null)) _client_name = value ? client_name : (string)null; }
    }
    private bool ShouldSerializeclient_name() { return client_nameSpecified; }
    private void Resetclient_name() { client_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_added", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_added
    {
        // False is both the default and a legitimate value; is_addedSpecified is the only way to
        // tell an explicit false from absence.
        get { return _is_added ?? default(bool); }
        set { _is_added = value; OnPropertyChanged("is_added"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool is_addedSpecified
    {
        get { return _is_added != null; }
        // Setting true while absent stores false, so the field becomes present with value false.
        set { if (value == (_is_added == null)) _is_added = value ? is_added : (bool?)null; }
    }
    private bool ShouldSerializeis_added() { return is_addedSpecified; }
    private void Resetis_added() { is_addedSpecified = false; }

    /// <summary>
    /// Null Gid is skipped on write; after reading a message without tag 6, this stays null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"saved_view_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Gid saved_view_gid
    {
        get { return _saved_view_gid; }
        set { _saved_view_gid = value; OnPropertyChanged("saved_view_gid"); }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"saved_view_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string saved_view_name
    {
        get { return _saved_view_name ?? ""; }
        set { _saved_view_name = value; OnPropertyChanged("saved_view_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool saved_view_nameSpecified
    {
        get { return _saved_view_name != null; }
        set { if (value == (_saved_view_name == null)) _saved_view_name = value ? saved_view_name : (string)null; }
    }
    private bool ShouldSerializesaved_view_name() { return saved_view_nameSpecified; }
    private void Resetsaved_view_name() { saved_view_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"creator", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.SavedViews.Creator creator
    {
        // Same fallback as the map panel: an unset creator reads as CREATOR_UNKNOWN.
        get { return _creator ?? Pb.CmnSys.SavedViews.Creator.CREATOR_UNKNOWN; }
        set { _creator = value; OnPropertyChanged("creator"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool creatorSpecified
    {
        get { return _creator != null; }
        set { if (value == (_creator == null)) _creator = value ? creator : (Pb.CmnSys.SavedViews.Creator?)null; }
    }
    private bool ShouldSerializecreator() { return creatorSpecified; }
    private void Resetcreator() { creatorSpecified = false; }

    /// <summary>
    /// Tag 9 here is the device Gid; it must stay a message-typed field to remain wire-compatible
    /// with map_id in the other class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Gid device_gid
    {
        get { return _device_gid; }
        set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_name
    {
        // Tag 10 string; null reads as "", and assigning "" marks it present.
        get { return _device_name ?? ""; }
        set { _device_name = value; OnPropertyChanged("device_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool device_nameSpecified
    {
        get { return _device_name != null; }
        set { if (value == (_device_name == null)) _device_name = value ? device_name : (string)null; }
    }
    /// <summary>
    /// Returns false only while _device_name is null, so an empty name is still serialized.
    /// </summary>
    private bool ShouldSerializedevice_name() { return device_nameSpecified; }
    private void Resetdevice_name() { device_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint position
    {
        // Varint-encoded uint, as in the map panel; absent and 0 read the same.
        get { return _position ?? default(uint); }
        set { _position = value; OnPropertyChanged("position"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool positionSpecified
    {
        get { return _position != null; }
        // Setting true while absent stores 0; setting false clears it; matching requests do
        // nothing.
        set { if (value == (_position == null)) _position = value ? position : (uint?)null; }
    }
    private bool ShouldSerializeposition() { return positionSpecified; }
    private void Resetposition() { positionSpecified = false; }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
        get { return _user_uuid; }
        set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_uuidSpecified
    {
        get { return _user_uuid != null; }
        set { if (value == (_user_uuid == null)) _user_uuid = value ? user_uuid : (byte[])null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Pb.Net.AddrIp client_ip
    {
        // No Specified pair, so presence is just whether an address object is assigned.
        get { return _client_ip; }
        set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        // The same literal-name rule applies: each string passed in must match its property name
        // for bound listeners to react.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Per-instance store for unmapped tags, created lazily; it starts null and is filled only when
    /// the runtime asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
