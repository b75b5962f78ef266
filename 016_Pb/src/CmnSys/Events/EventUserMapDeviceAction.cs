/*
 * Records a user's action on a device as a protobuf-net message of nine optional fields: user and
 * client identities, the client address, a device id, device and building names, and a numeric
 * action code. Each scalar field has a nullable or null-able backing field, a Specified flag and a
 * ShouldSerialize/Reset pair, and protobuf-net consults these so it writes only the fields that
 * were set. The nested address and device id have no flag and are omitted when null. Every setter
 * raises PropertyChanged, and unknown wire fields are kept in an extension object so they survive
 * re-encoding.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;
using Pb.Net;

namespace Pb.CmnSys.Events
{

[Serializable, ProtoContract(Name=@"EventUserMapDeviceAction")]
public partial class EventUserMapDeviceAction : IExtensible, INotifyPropertyChanged
{
    /// <summary>
    /// Raw bytes are stored by reference, and the getter returns null when unset. Callers must test
    /// for null, or check user_idSpecified, before reading the array.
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
    /// <summary>
    /// Setting false clears the array to null so the field is not encoded. Assigning a non-null
    /// array through user_id is what marks it present.
    /// </summary>
    [XmlIgnore, Browsable(false)]
    public bool user_idSpecified { get { return _user_id != null; } set { if (value == (_user_id==null)) _user_id = value ? user_id : (byte[])null; } }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private string _user_name;
    [ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
    public string user_name
    {
        // An unset name reads as "", so a missing name and an empty one look the same through this
        // getter; user_nameSpecified tells them apart.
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
    /// Null means no address, and protobuf-net skips null message members. There is no Specified
    /// flag here because the reference itself records presence.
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
    /// Like the address, a null device id is simply not written, and there is no flag to consult.
    /// </summary>
    private Gid _device_gid = null;
    [ProtoMember(6, IsRequired = false, Name=@"device_gid", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Gid device_gid
    {
        get { return _device_gid; }
        set
        {
            _device_gid = value;
            OnPropertyChanged("device_gid");
        }
    }

    private string _device_name;
    [ProtoMember(7, IsRequired = false, Name=@"device_name", DataFormat = DataFormat.Default)]
    public string device_name
    {
        get { return _device_name ?? ""; }
        set
        {
            _device_name = value;
            OnPropertyChanged("device_name");
        }
    }
    [XmlIgnore, Browsable(false)]
    public bool device_nameSpecified { get { return _device_name != null; } set { if (value == (_device_name==null)) _device_name = value ? device_name : (string)null; } }
    private bool ShouldSerializedevice_name() { return device_nameSpecified; }
    private void Resetdevice_name() { device_nameSpecified = false; }

    private string _building_name;
    [ProtoMember(8, IsRequired = false, Name=@"building_name", DataFormat = DataFormat.Default)]
    public string building_name
    {
        get { return _building_name ?? ""; }
        set
        {
            _building_name = value;
            OnPropertyChanged("building_name");
        }
    }
    [XmlIgnore, Browsable(false)]
    public bool building_nameSpecified { get { return _building_name != null; } set { if (value == (_building_name==null)) _building_name = value ? building_name : (string)null; } }
    private bool ShouldSerializebuilding_name() { return building_nameSpecified; }
    private void Resetbuilding_name() { building_nameSpecified = false; }

    /// <summary>
    /// Held as uint? so that an explicit 0 can be told from an absent value. Assigning 0 sets
    /// actionSpecified to true and field 9 is written. An untouched field also reads as 0 but is
    /// skipped.
    /// </summary>
    private uint? _action;
    /// <summary>
    /// TwosComplement gives the plain varint encoding, so codes below 128 take one byte. For
    /// example, 5 is written as tag byte 0x48 followed by 0x05.
    /// </summary>
    [ProtoMember(9, IsRequired = false, Name=@"action", DataFormat = DataFormat.TwosComplement)]
    public uint action
    {
        get { return _action ?? default(uint); }
        set
        {
            _action = value;
            OnPropertyChanged("action");
        }
    }
    /// <summary>
    /// Setting true on an unset action stores 0 and makes it present. Setting false returns it to
    /// null, so it is no longer encoded. Setting the state it already has does nothing.
    /// </summary>
    [XmlIgnore, Browsable(false)]
    public bool actionSpecified { get { return _action != null; } set { if (value == (_action==null)) _action = value ? action : (uint?)null; } }
    private bool ShouldSerializeaction() { return actionSpecified; }
    private void Resetaction() { actionSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Each setter calls this with its own property name, so binding listeners can refresh just
    /// that property. The local copy guards against the last handler being removed between the test
    /// and the call.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        var handler = PropertyChanged;
        if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

     /// <summary>
     /// Gives protobuf-net a place to keep fields whose numbers this class does not declare,
     /// creating the store only when asked. Those fields are written back unchanged when the
     /// message is encoded again.
     /// </summary>
     IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private IExtension extensionObject;
}

}
