/*
 * Describes a user's search across devices as a protobuf-net message. It holds user and client
 * identities, the client address, a repeated list of searched devices, start and end times, a
 * query type, a free-text reason and an optional image. Each scalar keeps a nullable backing value
 * with a Specified flag and a ShouldSerialize/Reset pair, which protobuf-net reads so that only
 * set fields are encoded; nested message fields are left out when null. The device list is a fixed
 * collection filled in place during decoding, and each entry is a nested DeviceIdName message with
 * its own change notification and extension store.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Pb.Net;

namespace Pb.CmnSys.Events
{

[Serializable, ProtoContract(Name=@"EventUserSearchAppearance")]
public partial class EventUserSearchAppearance : IExtensible, INotifyPropertyChanged
{
    /// <summary>
    /// Null when unset; any assigned array, including an empty one, marks the field present and is
    /// sent.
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

    /// <summary>
    /// Reads as "" when unset; user_nameSpecified tells a missing name from an empty one.
    /// </summary>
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
    /// A null address is skipped on encoding, and its presence is the reference itself.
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
    /// The list is created once and cannot be replaced: protobuf-net adds decoded entries to it,
    /// and callers add or remove items directly. Changing its contents raises no PropertyChanged,
    /// since only property setters do that. An empty list writes nothing for field 6, while three
    /// devices write field 6 three times, each as one length-prefixed DeviceIdName.
    /// </summary>
    private readonly List<EventUserSearchAppearance.DeviceIdName> _searched_devices = new List<EventUserSearchAppearance.DeviceIdName>();
    /// <summary>
    /// There is no IsRequired or Specified pair because the presence of a repeated field is just
    /// whether it has elements.
    /// </summary>
    [ProtoMember(6, Name=@"searched_devices", DataFormat = DataFormat.Default)]
    public List<EventUserSearchAppearance.DeviceIdName> searched_devices
    {
        get { return _searched_devices; }
    }

    /// <summary>
    /// Nullable so that a time of 0 still counts as set. TwosComplement writes the plain varint, so
    /// any negative value takes ten bytes because its sign extends to 64 bits.
    /// </summary>
    private long? _start_time;
    [ProtoMember(7, IsRequired = false, Name=@"start_time", DataFormat = DataFormat.TwosComplement)]
    public long start_time
    {
        get { return _start_time ?? default(long); }
        set
        {
            _start_time = value;
            OnPropertyChanged("start_time");
        }
    }
    [XmlIgnore, Browsable(false)]
    public bool start_timeSpecified { get { return _start_time != null; } set { if (value == (_start_time==null)) _start_time = value ? start_time : (long?)null; } }
    private bool ShouldSerializestart_time() { return start_timeSpecified; }
    private void Resetstart_time() { start_timeSpecified = false; }

    /// <summary>
    /// Independent of start_time: nothing here checks that the end follows the start or that either
    /// one is set.
    /// </summary>
    private long? _end_time;
    [ProtoMember(8, IsRequired = false, Name=@"end_time", DataFormat = DataFormat.TwosComplement)]
    public long end_time
    {
        get { return _end_time ?? default(long); }
        set
        {
            _end_time = value;
            OnPropertyChanged("end_time");
        }
    }
    [XmlIgnore, Browsable(false)]
    public bool end_timeSpecified { get { return _end_time != null; } set { if (value == (_end_time==null)) _end_time = value ? end_time : (long?)null; } }
    private bool ShouldSerializeend_time() { return end_timeSpecified; }
    private void Resetend_time() { end_timeSpecified = false; }

    /// <summary>
    /// As with the times, int? separates 0 from absent. Under TwosComplement a negative int is
    /// sign-extended first, so -1 is encoded as nine 0xFF bytes followed by 0x01.
    /// </summary>
    private int? _query_type;
    [ProtoMember(9, IsRequired = false, Name=@"query_type", DataFormat = DataFormat.TwosComplement)]
    public int query_type
    {
        get { return _query_type ?? default(int); }
        set
        {
            _query_type = value;
            OnPropertyChanged("query_type");
        }
    }
    [XmlIgnore, Browsable(false)]
    public bool query_typeSpecified { get { return _query_type != null; } set { if (value == (_query_type==null)) _query_type = value ? query_type : (int?)null; } }
    private bool ShouldSerializequery_type() { return query_typeSpecified; }
    private void Resetquery_type() { query_typeSpecified = false; }

    /// <summary>
    /// Reads as "" when unset; search_reasonSpecified distinguishes a reason left blank on purpose
    /// from none at all.
    /// </summary>
    private string _search_reason;
    [ProtoMember(10, IsRequired = false, Name=@"search_reason", DataFormat = DataFormat.Default)]
    public string search_reason
    {
        get { return _search_reason ?? ""; }
        set
        {
            _search_reason = value;
            OnPropertyChanged("search_reason");
        }
    }
    [XmlIgnore, Browsable(false)]
    public bool search_reasonSpecified { get { return _search_reason != null; } set { if (value == (_search_reason==null)) _search_reason = value ? search_reason : (string)null; } }
    private bool ShouldSerializesearch_reason() { return search_reasonSpecified; }
    private void Resetsearch_reason() { search_reasonSpecified = false; }

    /// <summary>
    /// The setter keeps the caller's array itself, so later writes into that array show up here
    /// without raising PropertyChanged. The getter returns null when unset.
    /// </summary>
    private byte[] _image;
    [ProtoMember(11, IsRequired = false, Name=@"image", DataFormat = DataFormat.Default)]
    public byte[] image
    {
        get { return _image ?? null; }
        set
        {
            _image = value;
            OnPropertyChanged("image");
        }
    }
    /// <summary>
    /// Setting false drops the bytes, so field 11 is not sent.
    /// </summary>
    [XmlIgnore, Browsable(false)]
    public bool imageSpecified { get { return _image != null; } set { if (value == (_image==null)) _image = value ? image : (byte[])null; } }
    private bool ShouldSerializeimage() { return imageSpecified; }
    private void Resetimage() { imageSpecified = false; }

    [Serializable, ProtoContract(Name=@"DeviceIdName")]
    public partial class DeviceIdName : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Each DeviceIdName is one entry of searched_devices and pairs an optional display name
        /// with an optional device id. Its fields follow the same presence rules as the outer
        /// message. An unset name reads as "", and device_nameSpecified reports whether one was
        /// given.
        /// </summary>
        private string _device_name;
        [ProtoMember(1, IsRequired = false, Name=@"device_name", DataFormat = DataFormat.Default)]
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

        /// <summary>
        /// A null id is left out of the entry, so an entry can carry only a name.
        /// </summary>
        private Gid _device_gid = null;
        [ProtoMember(2, IsRequired = false, Name=@"device_gid", DataFormat = DataFormat.Default)]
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
  
        /// <summary>
        /// The nested class has its own event, so listeners on the outer message are not told about
        /// changes inside list entries.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

         /// <summary>
         /// Each entry keeps its own store of unknown fields, separate from the outer message's
         /// store.
         /// </summary>
         IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private IExtension extensionObject;
    }
  
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raised by every outer setter except searched_devices, which has no setter. The handler is
    /// copied first so a concurrent unsubscribe cannot cause a null call.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
        var handler = PropertyChanged;
        if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

     /// <summary>
     /// Created only when protobuf-net asks with createIfMissing set, such as when decoding meets a
     /// field number this class does not declare.
     /// </summary>
     IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private IExtension extensionObject;
}

}
