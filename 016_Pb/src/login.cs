/*
 * Defines protobuf-net message contracts for login data: client, server and user descriptions, a
 * session that nests one of each along with timeout and access-control members, and a wrapper for
 * a token's bytes. Each optional scalar, string or byte array keeps a nullable or reference
 * backing field, so an absent value stays distinct from a default one. Getters substitute the
 * default, and the paired Specified, ShouldSerialize and Reset members report or clear presence
 * for the serializer. Nested messages use null for absence instead. Setters raise PropertyChanged,
 * and each type keeps an extension object so unknown fields survive a read-and-write round trip.
 */
using System;
using System.Collections.Generic;
using Pb.Net;
using Pb.Eagle;
using Pb.CmnSys.AccessControl;
using ProtoBuf;
namespace Pb{namespace CmnSys{namespace Login{

/// <summary>
/// Field numbers 1 to 6 are the wire identity of each member, so renaming a property does not
/// change the encoding, but renumbering breaks compatibility with data already serialized.
/// </summary>
[ProtoBuf.ProtoContract(Name = @"ClientInfo")]
[global::System.Serializable]
public class ClientInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
	/// <summary>
	/// Null means never set or cleared; the getter hands that null back rather than an empty array,
	/// so callers must check it before reading a length.
	/// </summary>
	private byte[] _client_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] client_id
    {
        get { return _client_id ?? (null); }
        set { _client_id = value; this.OnPropertyChanged(nameof(client_id)); }
    }
    /// <summary>
    /// Hidden from XmlSerializer and property grids; protobuf-net and callers use it to test and
    /// toggle presence without touching the value.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_idSpecified
    {
        get { return client_id != null; }
        // The assignment runs only when the requested state differs from the current one. Passing
        // false on a set array stores null, and because the write bypasses the property, no change
        // notification is raised.
        set { if (value == (client_id == null)) _client_id = value ? this.client_id : (null); }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention to decide whether to write field 1, so an unset
    /// array produces no bytes on the wire.
    /// </summary>
    private bool ShouldSerializeclient_id() { return client_idSpecified; }
    /// <summary>
    /// Clears through the Specified setter, so it raises no PropertyChanged either.
    /// </summary>
    private void Resetclient_id() { client_idSpecified = false; }

	/// <summary>
	/// Nullable so that an explicitly sent CLIENT_TYPE_UNKNOWN can be told apart from no value at
	/// all.
	/// </summary>
	private ClientType? _client_type;
    /// <summary>
    /// TwosComplement writes the enum as a plain varint of its numeric value, not zigzag-encoded.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"client_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ClientType client_type
    {
        // An unset field reads as CLIENT_TYPE_UNKNOWN, so test presence through
        // client_typeSpecified rather than by comparing the value.
        get { return _client_type ?? ClientType.CLIENT_TYPE_UNKNOWN; }
        set { _client_type = value; this.OnPropertyChanged(nameof(client_type)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_typeSpecified
    {
        get { return _client_type != null; }
        // Setting true on an unset field stores the getter's default, CLIENT_TYPE_UNKNOWN, which
        // makes it present; setting false stores null. The cast gives both branches of the
        // conditional the nullable enum type.
        set { if (value == (_client_type == null)) _client_type = value ? this.client_type : (ClientType?)null; }
    }
    private bool ShouldSerializeclient_type() { return client_typeSpecified; }
    private void Resetclient_type() { client_typeSpecified = false; }

	/// <summary>
	/// Nested message with no Specified pair: null is the absent state, and DefaultValue(null)
	/// marks null as needing no output.
	/// </summary>
	private Pb.Eagle.Version _client_version = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Eagle.Version client_version { get => _client_version; set { _client_version = value; OnPropertyChanged(nameof(client_version)); } }

	/// <summary>
	/// Unlike the byte arrays, string fields read as "" when unset, so through the getter an empty
	/// name and a missing one look the same.
	/// </summary>
	private string _client_machine_name;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_machine_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_machine_name
    {
        get { return _client_machine_name ?? ("");}
        set { _client_machine_name = value; this.OnPropertyChanged(nameof(client_machine_name)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool client_machine_nameSpecified
    {
        get { return _client_machine_name != null; }
        // Setting true on an unset name stores "" via the getter, which marks the field present
        // and causes an empty string to be serialized.
        set { if (value == (_client_machine_name == null)) _client_machine_name = value ? this.client_machine_name : (null);}
    }
    private bool ShouldSerializeclient_machine_name() { return client_machine_nameSpecified; }
    private void Resetclient_machine_name() { client_machine_nameSpecified = false; }

	/// <summary>
	/// Fields 5 and 6 are both nested AddrIp messages where null means absent. Assigning either one
	/// raises PropertyChanged even when the same reference is assigned again.
	/// </summary>
	private AddrIp _client_ip = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.AddrIp client_ip { get => _client_ip; set { _client_ip = value; OnPropertyChanged(nameof(client_ip)); } }

	private AddrIp _client_remote_ip = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"client_remote_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.AddrIp client_remote_ip { get => _client_remote_ip; set { _client_remote_ip = value; OnPropertyChanged(nameof(client_remote_ip)); } }

	/// <summary>
	/// Holds fields read from the wire that this contract does not declare; protobuf-net keeps them
	/// here and writes them back out on serialization.
	/// </summary>
	private IExtension extensionObject;
	/// <summary>
	/// Explicit implementation, reachable only through IExtensible; the library helper creates the
	/// store lazily when createIfMissing is true.
	/// </summary>
	IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Raised by every property setter, including assignments that leave the value unchanged;
    /// presence toggles through Specified or Reset raise nothing.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        // Fires only when at least one handler is attached, passing the name produced by nameof so
        // it matches the public member exactly.
        if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
}

/// <summary>
/// Describes the server end of a login with fields 1 to 3, following the same presence rules as
/// ClientInfo.
/// </summary>
[ProtoBuf.ProtoContract(Name = @"ServerInfo")]
[global::System.Serializable]
public class ServerInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
	/// <summary>
	/// Raw bytes with no length rule in the contract; an empty array still counts as present, and
	/// only null is absent.
	/// </summary>
	private byte[] _server_uuid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] server_uuid
    {
        get { return _server_uuid ?? (null); }
        set { _server_uuid = value; this.OnPropertyChanged(nameof(server_uuid)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool server_uuidSpecified
    {
        get { return server_uuid != null; }
        // Same toggle as the client identifier: only a change of presence assigns, and false drops
        // the bytes to null without notification.
        set { if (value == (server_uuid == null)) _server_uuid = value ? this.server_uuid : (null); }
    }
    private bool ShouldSerializeserver_uuid() { return server_uuidSpecified; }
    private void Resetserver_uuid() { server_uuidSpecified = false; }

	/// <summary>
	/// Null means no version was sent; with no Specified pair, a null check is the presence test.
	/// </summary>
	private Pb.Eagle.Version _server_version = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Eagle.Version server_version { get => _server_version; set { _server_version = value; OnPropertyChanged(nameof(server_version)); } }

	/// <summary>
	/// Reads as "" when unset; use server_machine_nameSpecified to tell a blank name from an absent
	/// one.
	/// </summary>
	private string _server_machine_name;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"server_machine_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string server_machine_name
    {
        get { return _server_machine_name ?? ("");}
        set { _server_machine_name = value; this.OnPropertyChanged(nameof(server_machine_name)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool server_machine_nameSpecified
    {
        get { return _server_machine_name != null; }
        set { if (value == (_server_machine_name == null)) _server_machine_name = value ? this.server_machine_name : (null);}
    }
    private bool ShouldSerializeserver_machine_name() { return server_machine_nameSpecified; }
    private void Resetserver_machine_name() { server_machine_nameSpecified = false; }

	/// <summary>
	/// Each instance owns its own extension store, so unknown fields seen on one ServerInfo stay
	/// with that object.
	/// </summary>
	private IExtension extensionObject;
	IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
}
/// <summary>
/// Carries user identity together with dual-authorisation and emergency-override members as fields
/// 1 to 12, of which group_ids is the only repeated one.
/// </summary>
[ProtoBuf.ProtoContract(Name = @"UserInfo")]
[global::System.Serializable]
public class UserInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
	/// <summary>
	/// Every byte-array member of this class returns null when absent and then writes nothing.
	/// </summary>
	private byte[] _user_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_id
    {
        get { return _user_id ?? (null); }
        set { _user_id = value; this.OnPropertyChanged(nameof(user_id)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
        get { return user_id != null; }
        set { if (value == (user_id == null)) _user_id = value ? this.user_id : (null); }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

	/// <summary>
	/// Reads as "" when absent; dual_auth_username, cloud_username and user_domain_name below
	/// follow the same rule.
	/// </summary>
	private string _username;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username
    {
        get { return _username ?? ("");}
        set { _username = value; this.OnPropertyChanged(nameof(username)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool usernameSpecified
    {
        get { return _username != null; }
        set { if (value == (_username == null)) _username = value ? this.username : (null);}
    }
    private bool ShouldSerializeusername() { return usernameSpecified; }
    private void Resetusername() { usernameSpecified = false; }

	/// <summary>
	/// Readonly and created up front, so group_ids is never null and cannot be replaced, only
	/// edited in place. An empty list writes nothing, because a repeated field with zero elements
	/// has no wire entries.
	/// </summary>
	private readonly List<byte[]> _group_ids = new List<byte[]>();
    /// <summary>
    /// A repeated field has no presence flag, so there is no Specified or ShouldSerialize pair. On
    /// deserialization protobuf-net adds incoming entries to this existing list, and since there is
    /// no setter, editing the list raises no PropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"group_ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<byte[]> group_ids { get => _group_ids; }

	/// <summary>
	/// Null here means no external identifier; an empty array is still present and is written as a
	/// zero-length field.
	/// </summary>
	private byte[] _user_external_id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user_external_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_external_id
    {
        get { return _user_external_id ?? (null); }
        set { _user_external_id = value; this.OnPropertyChanged(nameof(user_external_id)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_external_idSpecified
    {
        get { return user_external_id != null; }
        set { if (value == (user_external_id == null)) _user_external_id = value ? this.user_external_id : (null); }
    }
    private bool ShouldSerializeuser_external_id() { return user_external_idSpecified; }
    private void Resetuser_external_id() { user_external_idSpecified = false; }

	private byte[] _domain_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"domain_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] domain_id
    {
        get { return _domain_id ?? (null); }
        set { _domain_id = value; this.OnPropertyChanged(nameof(domain_id)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool domain_idSpecified
    {
        get { return domain_id != null; }
        set { if (value == (domain_id == null)) _domain_id = value ? this.domain_id : (null); }
    }
    private bool ShouldSerializedomain_id() { return domain_idSpecified; }
    private void Resetdomain_id() { domain_idSpecified = false; }

	/// <summary>
	/// Nullable so that an explicit false can be kept apart from a flag that was never sent,
	/// although the getter reports false in both cases.
	/// </summary>
	private bool? _dual_auth_required;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dual_auth_required", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool dual_auth_required
    {
        // The default for bool is false, so an unset flag reads false.
        get { return _dual_auth_required ?? default; }
        set { _dual_auth_required = value; this.OnPropertyChanged(nameof(dual_auth_required)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dual_auth_requiredSpecified
    {
        get { return _dual_auth_required != null; }
        // Setting true on an unset flag stores false and makes it present, so false is then
        // written. Setting false clears the flag without notifying any handler.
        set { if (value == (_dual_auth_required == null)) _dual_auth_required = value ? this.dual_auth_required : (bool?)null; }
    }
    private bool ShouldSerializedual_auth_required() { return dual_auth_requiredSpecified; }
    private void Resetdual_auth_required() { dual_auth_requiredSpecified = false; }

	/// <summary>
	/// Kept separate from dual_auth_username; each is set and tested on its own, and nothing in
	/// this class ties the two together.
	/// </summary>
	private byte[] _dual_auth_user_id;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"dual_auth_user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] dual_auth_user_id
    {
        get { return _dual_auth_user_id ?? (null); }
        set { _dual_auth_user_id = value; this.OnPropertyChanged(nameof(dual_auth_user_id)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dual_auth_user_idSpecified
    {
        get { return dual_auth_user_id != null; }
        set { if (value == (dual_auth_user_id == null)) _dual_auth_user_id = value ? this.dual_auth_user_id : (null); }
    }
    private bool ShouldSerializedual_auth_user_id() { return dual_auth_user_idSpecified; }
    private void Resetdual_auth_user_id() { dual_auth_user_idSpecified = false; }

	/// <summary>
	/// Reads "" when absent; check dual_auth_usernameSpecified before treating the empty string as
	/// a real name.
	/// </summary>
	private string _dual_auth_username;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"dual_auth_username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string dual_auth_username
    {
        get { return _dual_auth_username ?? ("");}
        set { _dual_auth_username = value; this.OnPropertyChanged(nameof(dual_auth_username)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dual_auth_usernameSpecified
    {
        get { return _dual_auth_username != null; }
        set { if (value == (_dual_auth_username == null)) _dual_auth_username = value ? this.dual_auth_username : (null);}
    }
    private bool ShouldSerializedual_auth_username() { return dual_auth_usernameSpecified; }
    private void Resetdual_auth_username() { dual_auth_usernameSpecified = false; }

	/// <summary>
	/// Fields 9 and 10 follow the string rule: they default to "", with presence tracked by null in
	/// the backing field.
	/// </summary>
	private string _cloud_username;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"cloud_username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cloud_username
    {
        get { return _cloud_username ?? ("");}
        set { _cloud_username = value; this.OnPropertyChanged(nameof(cloud_username)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cloud_usernameSpecified
    {
        get { return _cloud_username != null; }
        set { if (value == (_cloud_username == null)) _cloud_username = value ? this.cloud_username : (null);}
    }
    private bool ShouldSerializecloud_username() { return cloud_usernameSpecified; }
    private void Resetcloud_username() { cloud_usernameSpecified = false; }

	private string _user_domain_name;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"user_domain_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_domain_name
    {
        get { return _user_domain_name ?? ("");}
        set { _user_domain_name = value; this.OnPropertyChanged(nameof(user_domain_name)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_domain_nameSpecified
    {
        get { return _user_domain_name != null; }
        set { if (value == (_user_domain_name == null)) _user_domain_name = value ? this.user_domain_name : (null);}
    }
    private bool ShouldSerializeuser_domain_name() { return user_domain_nameSpecified; }
    private void Resetuser_domain_name() { user_domain_nameSpecified = false; }

	/// <summary>
	/// As with dual_auth_required, an absent flag and an explicit false both read false through the
	/// getter.
	/// </summary>
	private bool? _emergency_override_eligible;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"emergency_override_eligible", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool emergency_override_eligible
    {
        get { return _emergency_override_eligible ?? default; }
        set { _emergency_override_eligible = value; this.OnPropertyChanged(nameof(emergency_override_eligible)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool emergency_override_eligibleSpecified
    {
        get { return _emergency_override_eligible != null; }
        // Turning presence on stores false when the flag was unset. Turning it off nulls the
        // field, so ShouldSerialize then skips field 11.
        set { if (value == (_emergency_override_eligible == null)) _emergency_override_eligible = value ? this.emergency_override_eligible : (bool?)null; }
    }
    private bool ShouldSerializeemergency_override_eligible() { return emergency_override_eligibleSpecified; }
    private void Resetemergency_override_eligible() { emergency_override_eligibleSpecified = false; }

	private byte[] _emergency_override_group_id;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"emergency_override_group_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] emergency_override_group_id
    {
        get { return _emergency_override_group_id ?? (null); }
        set { _emergency_override_group_id = value; this.OnPropertyChanged(nameof(emergency_override_group_id)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool emergency_override_group_idSpecified
    {
        get { return emergency_override_group_id != null; }
        // Assigns only when presence actually changes; false clears the bytes with no
        // PropertyChanged event.
        set { if (value == (emergency_override_group_id == null)) _emergency_override_group_id = value ? this.emergency_override_group_id : (null); }
    }
    private bool ShouldSerializeemergency_override_group_id() { return emergency_override_group_idSpecified; }
    private void Resetemergency_override_group_id() { emergency_override_group_idSpecified = false; }

	/// <summary>
	/// Unknown fields read into a UserInfo are kept here and written back when it is serialized
	/// again.
	/// </summary>
	private IExtension extensionObject;
	IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
}

/// <summary>
/// Bundles one session's data as fields 1 to 11: identifiers, login time, the nested ClientInfo,
/// ServerInfo and UserInfo, inactivity settings and access-control members.
/// </summary>
[ProtoBuf.ProtoContract(Name = @"Session")]
[global::System.Serializable]
public class Session : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
	/// <summary>
	/// Token and identifier are separate byte fields 1 and 2, and each may be present or absent
	/// independently of the other.
	/// </summary>
	private byte[] _session_token;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"session_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] session_token
    {
        get { return _session_token ?? (null); }
        set { _session_token = value; this.OnPropertyChanged(nameof(session_token)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_tokenSpecified
    {
        get { return session_token != null; }
        set { if (value == (session_token == null)) _session_token = value ? this.session_token : (null); }
    }
    private bool ShouldSerializesession_token() { return session_tokenSpecified; }
    private void Resetsession_token() { session_tokenSpecified = false; }

	private byte[] _session_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"session_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] session_id
    {
        get { return _session_id ?? (null); }
        set { _session_id = value; this.OnPropertyChanged(nameof(session_id)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_idSpecified
    {
        get { return session_id != null; }
        set { if (value == (session_id == null)) _session_id = value ? this.session_id : (null); }
    }
    private bool ShouldSerializesession_id() { return session_idSpecified; }
    private void Resetsession_id() { session_idSpecified = false; }

	/// <summary>
	/// Nullable so that a login time of 0 sent explicitly differs from none sent.
	/// </summary>
	private ulong? _login_time_ms;
    /// <summary>
    /// TwosComplement on an unsigned 64-bit value writes a plain varint. For example, 1000 takes
    /// two bytes, while the largest 64-bit value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"login_time_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong login_time_ms
    {
        // An absent time reads as 0, so test login_time_msSpecified rather than comparing with
        // zero.
        get { return _login_time_ms ?? 0; }
        set { _login_time_ms = value; this.OnPropertyChanged(nameof(login_time_ms)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool login_time_msSpecified
    {
        get { return _login_time_ms != null; }
        // The ulong? cast gives the conditional a common type; setting true on an unset field
        // stores 0 and marks it present.
        set { if (value == (_login_time_ms == null)) _login_time_ms = value ? this.login_time_ms : (ulong?)null; }
    }
    private bool ShouldSerializelogin_time_ms() { return login_time_msSpecified; }
    private void Resetlogin_time_ms() { login_time_msSpecified = false; }

	/// <summary>
	/// Null means the session carries no client description. Assigning a new ClientInfo raises
	/// PropertyChanged on the session, but changes made inside that ClientInfo raise only its own
	/// event.
	/// </summary>
	private ClientInfo _client_info = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Login.ClientInfo client_info { get => _client_info; set { _client_info = value; OnPropertyChanged(nameof(client_info)); } }

	/// <summary>
	/// As with client_info, null is absent, and events from the nested object are not forwarded to
	/// the session.
	/// </summary>
	private ServerInfo _server_info = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"server_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Login.ServerInfo server_info { get => _server_info; set { _server_info = value; OnPropertyChanged(nameof(server_info)); } }

	/// <summary>
	/// The setter stores the given reference, so later edits through that reference change the
	/// UserInfo this session serializes.
	/// </summary>
	private UserInfo _user_info = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.Login.UserInfo user_info { get => _user_info; set { _user_info = value; OnPropertyChanged(nameof(user_info)); } }

	/// <summary>
	/// Fields 7 and 8 are independent; nothing here ties the timeout value to this flag, so either
	/// can be present alone.
	/// </summary>
	private bool? _inactivity_timeout_enabled;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"inactivity_timeout_enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool inactivity_timeout_enabled
    {
        get { return _inactivity_timeout_enabled ?? default; }
        set { _inactivity_timeout_enabled = value; this.OnPropertyChanged(nameof(inactivity_timeout_enabled)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool inactivity_timeout_enabledSpecified
    {
        get { return _inactivity_timeout_enabled != null; }
        set { if (value == (_inactivity_timeout_enabled == null)) _inactivity_timeout_enabled = value ? this.inactivity_timeout_enabled : (bool?)null; }
    }
    private bool ShouldSerializeinactivity_timeout_enabled() { return inactivity_timeout_enabledSpecified; }
    private void Resetinactivity_timeout_enabled() { inactivity_timeout_enabledSpecified = false; }

	private ulong? _inactivity_timeout_ms;
    /// <summary>
    /// Encoded as a plain varint, the same as login_time_ms.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"inactivity_timeout_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong inactivity_timeout_ms
    {
        // Unset reads as 0, which is also what an explicit zero gives.
        get { return _inactivity_timeout_ms ?? 0; }
        set { _inactivity_timeout_ms = value; this.OnPropertyChanged(nameof(inactivity_timeout_ms)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool inactivity_timeout_msSpecified
    {
        get { return _inactivity_timeout_ms != null; }
        // Only a change of presence assigns; turning presence on stores 0.
        set { if (value == (_inactivity_timeout_ms == null)) _inactivity_timeout_ms = value ? this.inactivity_timeout_ms : (ulong?)null; }
    }
    private bool ShouldSerializeinactivity_timeout_ms() { return inactivity_timeout_msSpecified; }
    private void Resetinactivity_timeout_ms() { inactivity_timeout_msSpecified = false; }

	/// <summary>
	/// Nested message where null means absent; there is no Specified pair.
	/// </summary>
	private SrpParams _session_srp_verifier = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"session_srp_verifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Net.SrpParams session_srp_verifier { get => _session_srp_verifier; set { _session_srp_verifier = value; OnPropertyChanged(nameof(session_srp_verifier)); } }

	/// <summary>
	/// Field 10 is a nested message like the others, with null meaning not sent.
	/// </summary>
	private Pb.Eagle.SecureString _access_control_credentials = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"access_control_credentials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.Eagle.SecureString access_control_credentials { get => _access_control_credentials; set { _access_control_credentials = value; OnPropertyChanged(nameof(access_control_credentials)); } }

	/// <summary>
	/// Field 11 takes an AccessPermissions message from the imported access-control namespace; null
	/// means absent.
	/// </summary>
	private AccessPermissions _access_control_permissions = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"access_control_permissions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AccessPermissions access_control_permissions { get => _access_control_permissions; set { _access_control_permissions = value; OnPropertyChanged(nameof(access_control_permissions)); } }

	/// <summary>
	/// Unknown fields on a Session are kept here across a deserialize-and-serialize cycle.
	/// </summary>
	private IExtension extensionObject;
	IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Raised only for assignments to the session's own members; the nested objects report their
    /// changes through their own events.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
}
/// <summary>
/// Wraps a token as a single byte field, number 1, so it can be encoded as a message of its own.
/// </summary>
[ProtoBuf.ProtoContract(Name = @"SessionToken")]
[global::System.Serializable]
public class SessionToken : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
	/// <summary>
	/// Null when absent; an empty array is present and encodes as a zero-length field.
	/// </summary>
	private byte[] _data;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] data
    {
        get { return _data ?? (null); }
        set { _data = value; this.OnPropertyChanged(nameof(data)); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dataSpecified
    {
        get { return data != null; }
        // Assigns only on a change of presence; false nulls the bytes without notification.
        set { if (value == (data == null)) _data = value ? this.data : (null); }
    }
    private bool ShouldSerializedata() { return dataSpecified; }
    private void Resetdata() { dataSpecified = false; }

	/// <summary>
	/// Keeps any fields this message receives other than field 1.
	/// </summary>
	private IExtension extensionObject;
	IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// As in the other types, raised on each assignment to data, even when the same array is
    /// assigned again.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
}

}}}
