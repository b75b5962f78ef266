/*
 * Carries a user, the client the user came from, the client address and a new boolean state as one
 * protobuf-net event message. Each scalar keeps a nullable backing value with a Specified flag and
 * a ShouldSerialize/Reset pair, which protobuf-net reads so that only set fields are emitted. The
 * address is a nested message that is omitted when null. Setters raise PropertyChanged, and
 * unrecognised wire fields are kept in an extension object for round-tripping.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
using Pb.Net;

namespace Pb.CmnSys.Events
{

[Serializable, ProtoContract(Name=@"EventUserRankRestrictedLogin")]
public partial class EventUserRankRestrictedLogin : IExtensible, INotifyPropertyChanged
{
    /// <summary>
    /// Unset reads as null, and user_idSpecified then reports false. Assigning an empty array makes
    /// the field present, and it is written as a zero-length field.
    /// </summary>
    private byte[] _user_id;
    [ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = DataFormat.Default)]
    public byte[] user_id
    {
        get { return _user_id ?? null; }
        set
        {
            _user_id = value;
            OnPropertyChanged("user_id");
        }
    }
    [XmlIgnore, Browsable(false)]
    public bool user_idSpecified { get { return _user_id != null; } set { if (value == (_user_id==null)) _user_id = value ? user_id : (byte[])null; } }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private string _user_name;
    [ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
    public string user_name
    {
        get { return _user_name ?? ""; }
        set
        {
            _user_name = value;
            OnPropertyChanged("user_name");
        }
    }
    [XmlIgnore, Browsable(false)]
    public bool user_nameSpecified { get { return _user_name != null; } set { if (value == (_user_name==null)) _user_name = value ? user_name : (string)null; } }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    /// <summary>
    /// Follows the same rule as user_id: null is absent, and any assigned array, even an empty one,
    /// is sent.
    /// </summary>
    private byte[] _client_id;
    [ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = DataFormat.Default)]
    public byte[] client_id
    {
        get { return _client_id ?? null; }
        set
        {
            _client_id = value;
            OnPropertyChanged("client_id");
        }
    }
    [XmlIgnore, Browsable(false)]
    public bool client_idSpecified { get { return _client_id != null; } set { if (value == (_client_id==null)) _client_id = value ? client_id : (byte[])null; } }
    private bool ShouldSerializeclient_id() { return client_idSpecified; }
    private void Resetclient_id() { client_idSpecified = false; }

    /// <summary>
    /// Reads as "" when unset; use client_nameSpecified to tell a missing name from a blank one.
    /// </summary>
    private string _client_name;
    [ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = DataFormat.Default)]
    public string client_name
    {
        get { return _client_name ?? ""; }
        set
        {
            _client_name = value;
            OnPropertyChanged("client_name");
        }
    }
    [XmlIgnore, Browsable(false)]
    public bool client_nameSpecified { get { return _client_name != null; } set { if (value == (_client_name==null)) _client_name = value ? client_name : (string)null; } }
    private bool ShouldSerializeclient_name() { return client_nameSpecified; }
    private void Resetclient_name() { client_nameSpecified = false; }

    /// <summary>
    /// Null leaves the address out entirely, and no Specified flag exists for it.
    /// </summary>
    private AddrIp _client_ip = null;
    [ProtoMember(5, IsRequired = false, Name=@"client_ip", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public AddrIp client_ip
    {
        get { return _client_ip; }
        set
        {
            _client_ip = value;
            OnPropertyChanged("client_ip");
        }
    }

    /// <summary>
    /// Nullable so that an explicit false is still sent. Assigning false sets new_stateSpecified
    /// and writes field 6 as varint 0. An untouched field also reads as false but is not written at
    /// all.
    /// </summary>
    private bool? _new_state;
    [ProtoMember(6, IsRequired = false, Name=@"new_state", DataFormat = DataFormat.Default)]
    public bool new_state
    {
        get { return _new_state ?? default(bool); }
        set
        {
            _new_state = value;
            OnPropertyChanged("new_state");
        }
    }
    /// <summary>
    /// Setting true on an unset field stores false as an explicit value. Setting false drops the
    /// field back to absent.
    /// </summary>
    [XmlIgnore, Browsable(false)]
    public bool new_stateSpecified { get { return _new_state != null; } set { if (value == (_new_state==null)) _new_state = value ? new_state : (bool?)null; } }
    private bool ShouldSerializenew_state() { return new_stateSpecified; }
    private void Resetnew_state() { new_stateSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Copies the delegate before testing it, so a handler removed between the check and the call
    /// cannot cause a null call. No comparison with the old value is made, so repeated identical
    /// assignments each notify.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        var handler = PropertyChanged;
        if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

     /// <summary>
     /// Created lazily by protobuf-net, it keeps any fields this class does not declare so
     /// re-encoding does not lose them.
     /// </summary>
     IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private IExtension extensionObject;
}

}
