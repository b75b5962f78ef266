/*
 * Defines three protobuf-net message contracts for user events: a site upgrade, a successful
 * cluster detach and a failed cluster detach. Each class keeps its fields in private slots that
 * stay null until a value is set, so "not sent" can be told apart from an empty string, zero or
 * false; the string and value-type getters hide that null by returning "" or the type's default.
 * The paired ...Specified properties and the ShouldSerialize/Reset methods expose the null state
 * to serializers, so only fields that hold a value are written. Each value property's setter
 * raises PropertyChanged with the field's name. Unknown fields read from the wire are kept in the
 * extension object so they survive a read and re-write.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.CmnSys.Events
{
    /// <summary>
    /// Upgrade event record: identifies the user and client, carries the installer metadata, a
    /// status code, a signed error code and three bundled flags, with wire tags 1 to 11.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"EventUserSiteUpgrade")]
    public class EventUserSiteUpgrade : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// A null slot means the field is absent and is what every ...Specified getter tests; uint,
        /// int and bool use nullable types so that absence differs from 0 or false.
        /// </summary>
        private byte[] _user_id;
        private string _user_name;
        private byte[] _client_id;
        private string _client_name;
        private Pb.Net.AddrIp _client_ip;
        private Pb.CmnSys.Packages.Installer _installer_metadata;
        private uint? _upgrade_status;
        private int? _error;
        private bool? _ralvibex_client_bundled;
        private bool? _firmware_bundled;
        private bool? _wep_bundled;

        /// <summary>
        /// The getter hands back the stored array reference itself, so changing its bytes changes
        /// this message without raising PropertyChanged.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = DataFormat.Default)]
        public byte[] user_id
        {
            get { return _user_id; }
            set { _user_id = value; OnPropertyChanged("user_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            // Setting false while an id is held gives false == false, so _user_id becomes null and
            // the field is dropped on the next write; assigning the value the getter already
            // reports changes nothing.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (byte[])null; }
        }
        /// <summary>
        /// protobuf-net and System.ComponentModel find ShouldSerializeX and ResetX by name; Reset
        /// only clears presence and does not raise PropertyChanged.
        /// </summary>
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            // An absent name reads as "", which is the same as an explicit empty name, so check
            // user_nameSpecified when the difference matters.
            get { return _user_name ?? ""; }
            set { _user_name = value; OnPropertyChanged("user_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            // Trace: with _user_name null, setting true gives true == true, so it stores
            // this.user_name, which reads "", and the field is then written as an empty string.
            // Setting true again gives true == false and does nothing. This writes the slot
            // directly, so no PropertyChanged is raised.
            set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = DataFormat.Default)]
        public byte[] client_id
        {
            get { return _client_id; }
            set { _client_id = value; OnPropertyChanged("client_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool client_idSpecified
        {
            get { return _client_id != null; }
            set { if (value == (_client_id == null)) _client_id = value ? this.client_id : (byte[])null; }
        }
        private bool ShouldSerializeclient_id() { return client_idSpecified; }
        private void Resetclient_id() { client_idSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = DataFormat.Default)]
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
            set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
        }
        private bool ShouldSerializeclient_name() { return client_nameSpecified; }
        private void Resetclient_name() { client_nameSpecified = false; }

        /// <summary>
        /// No Specified pair here: presence is just a non-null reference, and DefaultValue(null)
        /// together with the null check means a null client_ip is left out when writing.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"client_ip", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged("client_ip"); }
        }

        /// <summary>
        /// Nested message that follows the same rule as client_ip: null is not written, and a
        /// missing field reads back as null, not as an empty instance.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"installer_metadata", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Packages.Installer installer_metadata
        {
            get { return _installer_metadata; }
            set { _installer_metadata = value; OnPropertyChanged("installer_metadata"); }
        }

        /// <summary>
        /// TwosComplement on a uint writes a plain varint, so small status values take one byte and
        /// 300 takes two.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"upgrade_status", DataFormat = DataFormat.TwosComplement)]
        public uint upgrade_status
        {
            // An absent status reads as 0, the same as a sent 0; only upgrade_statusSpecified
            // tells them apart.
            get { return _upgrade_status ?? default(uint); }
            set { _upgrade_status = value; OnPropertyChanged("upgrade_status"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool upgrade_statusSpecified
        {
            get { return _upgrade_status != null; }
            // Setting this true while the status is absent stores 0, which is then written
            // explicitly.
            set { if (value == (_upgrade_status == null)) _upgrade_status = value ? this.upgrade_status : (uint?)null; }
        }
        private bool ShouldSerializeupgrade_status() { return upgrade_statusSpecified; }
        private void Resetupgrade_status() { upgrade_statusSpecified = false; }

        /// <summary>
        /// ZigZag maps signed values so that small magnitudes stay short in either sign: -1 becomes
        /// 1, 1 becomes 2 and -2 becomes 3, whereas a negative int as a plain varint would take ten
        /// bytes.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"error", DataFormat = DataFormat.ZigZag)]
        public int error
        {
            // An absent error reads as 0, so test errorSpecified before treating 0 as "no error
            // sent".
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // Setting true while absent stores 0; setting false clears the slot so tag 8 is
            // skipped.
            set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        [ProtoMember(9, IsRequired = false, Name = @"ralvibex_client_bundled", DataFormat = DataFormat.Default)]
        public bool ralvibex_client_bundled
        {
            // A missing flag reads as false, so check ralvibex_client_bundledSpecified to tell "not
            // sent" from an explicit false.
            get { return _ralvibex_client_bundled ?? default(bool); }
            set { _ralvibex_client_bundled = value; OnPropertyChanged("ralvibex_client_bundled"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool ralvibex_client_bundledSpecified
        {
            get { return _ralvibex_client_bundled != null; }
            // Setting true while absent stores false, so an explicit false then goes on the wire.
            set { if (value == (_ralvibex_client_bundled == null)) _ralvibex_client_bundled = value ? this.ralvibex_client_bundled : (bool?)null; }
        }
        private bool ShouldSerializeacc_client_bundled() { return ralvibex_client_bundledSpecified; }
        private void Resetacc_client_bundled() { ralvibex_client_bundledSpecified = false; }

        [ProtoMember(10, IsRequired = false, Name = @"firmware_bundled", DataFormat = DataFormat.Default)]
        public bool firmware_bundled
        {
            // Same null-to-false rule as the flag above; use firmware_bundledSpecified to tell
            // "not sent" from false.
            get { return _firmware_bundled ?? default(bool); }
            set { _firmware_bundled = value; OnPropertyChanged("firmware_bundled"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool firmware_bundledSpecified
        {
            get { return _firmware_bundled != null; }
            // Setting true on an absent flag stores false; setting false clears it so tag 10 is
            // not written.
            set { if (value == (_firmware_bundled == null)) _firmware_bundled = value ? this.firmware_bundled : (bool?)null; }
        }
        private bool ShouldSerializefirmware_bundled() { return firmware_bundledSpecified; }
        private void Resetfirmware_bundled() { firmware_bundledSpecified = false; }

        [ProtoMember(11, IsRequired = false, Name = @"wep_bundled", DataFormat = DataFormat.Default)]
        public bool wep_bundled
        {
            // Reads false when the flag was never set or received.
            get { return _wep_bundled ?? default(bool); }
            set { _wep_bundled = value; OnPropertyChanged("wep_bundled"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool wep_bundledSpecified
        {
            get { return _wep_bundled != null; }
            // Same pattern: true on an absent slot stores false, and false removes tag 11 from the
            // output.
            set { if (value == (_wep_bundled == null)) _wep_bundled = value ? this.wep_bundled : (bool?)null; }
        }
        private bool ShouldSerializewep_bundled() { return wep_bundledSpecified; }
        private void Resetwep_bundled() { wep_bundledSpecified = false; }

        /// <summary>
        /// Raised by the value setters after the new value is stored; the argument is the field's
        /// own name, which is also its wire name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the handler to a local means a subscriber removed between the null check and
            // the call cannot leave a null delegate to invoke.
            var h = PropertyChanged;
            if (h != null)
                h(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stays null until protobuf-net needs it; GetExtensionObject builds it only when
        /// createIfMissing is true, otherwise a message with no unknown fields returns null.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Event for a successful detach: the same user and client fields at tags 1 to 5 as the upgrade
    /// event, plus the detached server's name and the cluster name at tags 6 and 7.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"EventUserClusterDetachSuccess")]
    public class EventUserClusterDetachSuccess : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// All slots start null, so a freshly built message writes nothing until fields are
        /// assigned.
        /// </summary>
        private byte[] _user_id;
        private string _user_name;
        private byte[] _client_id;
        private string _client_name;
        private Pb.Net.AddrIp _client_ip;
        private string _detach_server_name;
        private string _cluster_name;
        
        [ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = DataFormat.Default)]
        public byte[] user_id
        {
            // Returns the stored array reference, not a copy.
            get { return _user_id; }
            set { _user_id = value; OnPropertyChanged("user_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            // Setting false clears the id; setting the value the getter already reports is a
            // no-op.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (byte[])null; }
        }
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            // Absent reads as "", so use user_nameSpecified to tell absence from empty.
            get { return _user_name ?? ""; }
            set { _user_name = value; OnPropertyChanged("user_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            // Setting true on an absent name stores "" and makes the field present.
            set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = DataFormat.Default)]
        public byte[] client_id
        {
            get { return _client_id; }
            set { _client_id = value; OnPropertyChanged("client_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool client_idSpecified
        {
            get { return _client_id != null; }
            set { if (value == (_client_id == null)) _client_id = value ? this.client_id : (byte[])null; }
        }
        private bool ShouldSerializeclient_id() { return client_idSpecified; }
        private void Resetclient_id() { client_idSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = DataFormat.Default)]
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
            set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
        }
        private bool ShouldSerializeclient_name() { return client_nameSpecified; }
        private void Resetclient_name() { client_nameSpecified = false; }

        [ProtoMember(5, IsRequired = false, Name = @"client_ip", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            // Presence is only non-null; a null address is not written.
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged("client_ip"); }
        }

        [ProtoMember(6, IsRequired = false, Name = @"detach_server_name", DataFormat = DataFormat.Default)]
        public string detach_server_name
        {
            // Absent reads as ""; detach_server_nameSpecified reports whether tag 6 was sent or
            // set.
            get { return _detach_server_name ?? ""; }
            set { _detach_server_name = value; OnPropertyChanged("detach_server_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool detach_server_nameSpecified
        {
            get { return _detach_server_name != null; }
            // True on an absent value stores "", false drops tag 6 on write.
            set { if (value == (_detach_server_name == null)) _detach_server_name = value ? this.detach_server_name : (string)null; }
        }
        private bool ShouldSerializedetach_server_name() { return detach_server_nameSpecified; }
        private void Resetdetach_server_name() { detach_server_nameSpecified = false; }

        [ProtoMember(7, IsRequired = false, Name = @"cluster_name", DataFormat = DataFormat.Default)]
        public string cluster_name
        {
            // Absent reads as ""; check cluster_nameSpecified for presence.
            get { return _cluster_name ?? ""; }
            set { _cluster_name = value; OnPropertyChanged("cluster_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool cluster_nameSpecified
        {
            get { return _cluster_name != null; }
            // True on an absent value stores "", false drops tag 7 on write.
            set { if (value == (_cluster_name == null)) _cluster_name = value ? this.cluster_name : (string)null; }
        }
        private bool ShouldSerializecluster_name() { return cluster_nameSpecified; }
        private void Resetcluster_name() { cluster_nameSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Local copy keeps the null check and the call on the same delegate.
            var h = PropertyChanged;
            if (h != null)
                h(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Holds unknown fields read from the wire so they are written back out; created lazily by
        /// GetExtensionObject.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Failed-detach event: like the success event but with a ZigZag error code at tag 6, which
    /// moves the server and cluster names to tags 7 and 8, so one detach class must not be used to
    /// read the other's bytes.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"EventUserClusterDetachFail")]
    public class EventUserClusterDetachFail : IExtensible, INotifyPropertyChanged
    {    
        /// <summary>
        /// Slots start null; _error is nullable so an absent code differs from a sent 0.
        /// </summary>
        private byte[] _user_id;
        private string _user_name;
        private byte[] _client_id;
        private string _client_name;
        private Pb.Net.AddrIp _client_ip;
        private int? _error;
        private string _detach_server_name;
        private string _cluster_name;
        
        [ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = DataFormat.Default)]
        public byte[] user_id
        {
            // Returns the stored array reference itself.
            get { return _user_id; }
            set { _user_id = value; OnPropertyChanged("user_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (byte[])null; }
        }
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            // Absent reads as ""; user_nameSpecified shows whether a name was set.
            get { return _user_name ?? ""; }
            set { _user_name = value; OnPropertyChanged("user_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"client_id", DataFormat = DataFormat.Default)]
        public byte[] client_id
        {
            get { return _client_id; }
            set { _client_id = value; OnPropertyChanged("client_id"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool client_idSpecified
        {
            get { return _client_id != null; }
            set { if (value == (_client_id == null)) _client_id = value ? this.client_id : (byte[])null; }
        }
        private bool ShouldSerializeclient_id() { return client_idSpecified; }
        private void Resetclient_id() { client_idSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name = @"client_name", DataFormat = DataFormat.Default)]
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
            set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
        }
        private bool ShouldSerializeclient_name() { return client_nameSpecified; }
        private void Resetclient_name() { client_nameSpecified = false; }

        [ProtoMember(5, IsRequired = false, Name = @"client_ip", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            // A null address is simply omitted when writing.
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged("client_ip"); }
        }

        /// <summary>
        /// ZigZag keeps negative codes short: -1 is written as 1 and 1 as 2.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"error", DataFormat = DataFormat.ZigZag)]
        public int error
        {
            // A missing code reads as 0; only errorSpecified separates "not sent" from a real 0.
            get { return _error ?? default(int); }
            set { _error = value; OnPropertyChanged("error"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            // True on an absent code stores 0, which is then written at tag 6.
            set { if (value == (_error == null)) _error = value ? this.error : (int?)null; }
        }
        private bool ShouldSerializeerror() { return errorSpecified; }
        private void Reseterror() { errorSpecified = false; }

        [ProtoMember(7, IsRequired = false, Name = @"detach_server_name", DataFormat = DataFormat.Default)]
        public string detach_server_name
        {
            // Absent reads as ""; check detach_server_nameSpecified for tag 7.
            get { return _detach_server_name ?? ""; }
            set { _detach_server_name = value; OnPropertyChanged("detach_server_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool detach_server_nameSpecified
        {
            get { return _detach_server_name != null; }
            set { if (value == (_detach_server_name == null)) _detach_server_name = value ? this.detach_server_name : (string)null; }
        }
        private bool ShouldSerializedetach_server_name() { return detach_server_nameSpecified; }
        private void Resetdetach_server_name() { detach_server_nameSpecified = false; }

        [ProtoMember(8, IsRequired = false, Name = @"cluster_name", DataFormat = DataFormat.Default)]
        public string cluster_name
        {
            // Absent reads as ""; check cluster_nameSpecified for tag 8.
            get { return _cluster_name ?? ""; }
            set { _cluster_name = value; OnPropertyChanged("cluster_name"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool cluster_nameSpecified
        {
            get { return _cluster_name != null; }
            set { if (value == (_cluster_name == null)) _cluster_name = value ? this.cluster_name : (string)null; }
        }
        private bool ShouldSerializecluster_name() { return cluster_nameSpecified; }
        private void Resetcluster_name() { cluster_nameSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Local copy so the null check and the call see the same delegate.
            var h = PropertyChanged;
            if (h != null)
                h(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Lazily created store for unknown fields, so they carry through a read and re-write.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
