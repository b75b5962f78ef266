#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.Events
{

    /// <summary>
    /// The Name on ProtoContract sets the message name protobuf-net uses for schema output, so
    /// renaming the C# class does not change it. Field numbers in every class in this document
    /// start at 8, and the wire format depends on those numbers, not on member names.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventStorageVolumeFailed")]
    public class EventStorageVolumeFailed : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// A null value here means "not set"; the public getter hides that by returning an empty
        /// string, so check volume_pathSpecified to tell unset apart from an explicit "".
        /// </summary>
        private string _volume_path;
        /// <summary>
        /// A nullable uint, so an absent reason and a reason of 0 stay distinct even though both
        /// read as 0 through fail_reason.
        /// </summary>
        private uint? _fail_reason;
        /// <summary>
        /// Holds fields found on the wire that this contract does not declare, so they are kept
        /// through a read and a rewrite; it stays null until GetExtensionObject is asked to create
        /// it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"volume_path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string volume_path
        {
            // Reading never yields null, so callers can use the string directly; the "" is not
            // stored and does not make the field present.
            get { return _volume_path ?? ""; }
            set
            {
                // Assigning null here clears presence, so the field is then left out of the
                // output; the event below still fires in that case.
                _volume_path = value;
                // Raised on every assignment, even when the new value equals the old one, so
                // listeners must not assume a real change.
                OnPropertyChanged("volume_path");
            }
        }
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing this flag as its own element, and
        /// Browsable(false) hides it from property grids; it exists for presence checks and for the
        /// serializer.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool volume_pathSpecified
        {
            get { return _volume_path != null; }
            set
            {
                // Acts only when the request differs from the current state. Setting true while
                // the field is null stores the getter's "" and makes the field present with an
                // empty value; setting false while it holds "x" resets it to null; setting true
                // while it holds "x" does nothing. This path writes the backing field directly, so
                // PropertyChanged is not raised.
                if (value == (_volume_path == null))
                    _volume_path = value ? volume_path : (string)null;
            }
        }
        /// <summary>
        /// protobuf-net looks up methods named ShouldSerialize plus the member name, so the string
        /// is written only while the backing field is non-null.
        /// </summary>
        private bool ShouldSerializevolume_path() => volume_pathSpecified;
        /// <summary>
        /// Reset plus the member name is the matching convention for restoring the default; here it
        /// clears presence through the flag above.
        /// </summary>
        private void Resetvolume_path() => volume_pathSpecified = false;

        /// <summary>
        /// TwosComplement on a uint writes a plain varint, so 300 takes two bytes and small codes
        /// take one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"fail_reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint fail_reason
        {
            // An absent reason reads as 0, the same as an explicit 0; use fail_reasonSpecified to
            // tell them apart.
            get { return _fail_reason ?? default; }
            set
            {
                _fail_reason = value;
                OnPropertyChanged("fail_reason");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fail_reasonSpecified
        {
            get { return _fail_reason != null; }
            set
            {
                // Same rule as the string flag: setting true on an empty field stores 0 and makes
                // it present, so a 0 is then written to the wire.
                if (value == (_fail_reason == null))
                    _fail_reason = value ? fail_reason : (uint?)null;
            }
        }
        private bool ShouldSerializefail_reason() => fail_reasonSpecified;
        private void Resetfail_reason() => fail_reasonSpecified = false;

        /// <summary>
        /// Field-like event; subscribers are held by this instance and receive every setter call
        /// described above.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit interface implementation, so it is reached only through IExtensible; the helper
        /// receives the field by ref so it can store a newly created extension object in it when
        /// createIfMissing is true, and otherwise returns whatever is already there, possibly null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same shape as the failure event, with a bool in place of the numeric reason; both share
    /// field number 8 for volume_path, though each class is encoded on its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventStorageVolumeRestored")]
    public class EventStorageVolumeRestored : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _volume_path;
        /// <summary>
        /// A nullable bool, because a plain bool could not record whether the value was sent at
        /// all.
        /// </summary>
        private bool? _is_unknown_state;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"volume_path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string volume_path
        {
            get { return _volume_path ?? ""; }
            set
            {
                _volume_path = value;
                OnPropertyChanged("volume_path");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool volume_pathSpecified
        {
            get { return _volume_path != null; }
            set
            {
                if (value == (_volume_path == null))
                    _volume_path = value ? volume_path : (string)null;
            }
        }
        private bool ShouldSerializevolume_path() => volume_pathSpecified;
        private void Resetvolume_path() => volume_pathSpecified = false;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"is_unknown_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_unknown_state
        {
            // false is returned both when the sender wrote false and when it wrote nothing; only
            // is_unknown_stateSpecified separates the two.
            get { return _is_unknown_state ?? default; }
            set
            {
                _is_unknown_state = value;
                OnPropertyChanged("is_unknown_state");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool is_unknown_stateSpecified
        {
            get { return _is_unknown_state != null; }
            set
            {
                // Setting the flag true on an unset field stores false and marks it present, so
                // false is then written explicitly.
                if (value == (_is_unknown_state == null))
                    _is_unknown_state = value ? is_unknown_state : (bool?)null;
            }
        }
        private bool ShouldSerializeis_unknown_state() => is_unknown_stateSpecified;
        private void Resetis_unknown_state() => is_unknown_stateSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Mixes scalar members, which have presence flags, with Gid members, which have none and are
    /// absent when null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventStorageSaveBookmarkFailed")]
    public class EventStorageSaveBookmarkFailed : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _bookmark_name;
        /// <summary>
        /// Nullable so an unset error and an error of 0 can be told apart; the public getter still
        /// returns 0 for both.
        /// </summary>
        private int? _error;
        private string _cluster_name;
        /// <summary>
        /// The three Gid references carry no Specified flag; a null reference is how absence is
        /// expressed for message-typed members.
        /// </summary>
        private Gid _cluster_gid;
        private string _server_name;
        private Gid _server_gid;
        private Gid _user_gid;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bookmark_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bookmark_name
        {
            get { return _bookmark_name ?? ""; }
            set
            {
                _bookmark_name = value;
                OnPropertyChanged("bookmark_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool bookmark_nameSpecified
        {
            get { return _bookmark_name != null; }
            set
            {
                if (value == (_bookmark_name == null))
                    _bookmark_name = value ? bookmark_name : (string)null;
            }
        }
        private bool ShouldSerializebookmark_name() => bookmark_nameSpecified;
        private void Resetbookmark_name() => bookmark_nameSpecified = false;

        /// <summary>
        /// ZigZag maps signed values to unsigned before the varint step, so small negatives stay
        /// short: -1 becomes 1, 1 becomes 2, -2 becomes 3, and each takes one byte, where a plain
        /// varint would spend ten bytes on any negative int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int error
        {
            get { return _error ?? default; }
            set
            {
                _error = value;
                OnPropertyChanged("error");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            set
            {
                // Marking the error present on an empty field stores 0, which is then serialized
                // as a real error value of 0.
                if (value == (_error == null))
                    _error = value ? error : (int?)null;
            }
        }
        private bool ShouldSerializeerror() => errorSpecified;
        private void Reseterror() => errorSpecified = false;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"cluster_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string cluster_name
        {
            get { return _cluster_name ?? ""; }
            set
            {
                _cluster_name = value;
                OnPropertyChanged("cluster_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cluster_nameSpecified
        {
            get { return _cluster_name != null; }
            set
            {
                if (value == (_cluster_name == null))
                    _cluster_name = value ? cluster_name : (string)null;
            }
        }
        private bool ShouldSerializecluster_name() => cluster_nameSpecified;
        private void Resetcluster_name() => cluster_nameSpecified = false;

        /// <summary>
        /// DefaultValue(null) records null as the default, matching the absence rule; no
        /// ShouldSerialize method is needed because a null reference is simply not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"cluster_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid cluster_gid
        {
            // Returns the stored reference itself, so changes made through it reach this event
            // object, and mutating the Gid does not raise PropertyChanged here.
            get { return _cluster_gid; }
            set
            {
                _cluster_gid = value;
                OnPropertyChanged("cluster_gid");
            }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string server_name
        {
            get { return _server_name ?? ""; }
            set
            {
                _server_name = value;
                OnPropertyChanged("server_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_nameSpecified
        {
            get { return _server_name != null; }
            set
            {
                if (value == (_server_name == null))
                    _server_name = value ? server_name : (string)null;
            }
        }
        private bool ShouldSerializeserver_name() => server_nameSpecified;
        private void Resetserver_name() => server_nameSpecified = false;

        /// <summary>
        /// Field 13 follows the same null-means-absent rule as cluster_gid.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"server_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid server_gid
        {
            get { return _server_gid; }
            set
            {
                _server_gid = value;
                OnPropertyChanged("server_gid");
            }
        }

        /// <summary>
        /// Field 14; like the other Gid members, setting null removes it from the output and still
        /// raises PropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"user_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Gid user_gid
        {
            get { return _user_gid; }
            set
            {
                _user_gid = value;
                OnPropertyChanged("user_gid");
            }
        }
        /// <summary>
        /// One event covers all seven members; listeners tell them apart by the property name
        /// passed in the event args.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries a nested message and settings object plus three counters; the two nested members
    /// rely on null for absence while the three numbers use nullable backing fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemEmailError")]
    public class EventSystemEmailError : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Both nested references are held as given, with no copy, so the caller and this object
        /// share the same instances.
        /// </summary>
        private Pb.CmnSys.Email.EmailMessage _email_message;
        private Pb.CmnSys.Email.SmtpSettings _smtp_settings;
        private int? _error;
        private ulong? _failure_count;
        private long? _last_failure_time;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"email_message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Email.EmailMessage email_message
        {
            get { return _email_message; }
            set
            {
                _email_message = value;
                OnPropertyChanged("email_message");
            }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"smtp_settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.Email.SmtpSettings smtp_settings
        {
            get { return _smtp_settings; }
            set
            {
                _smtp_settings = value;
                OnPropertyChanged("smtp_settings");
            }
        }

        /// <summary>
        /// Uses ZigZag like the bookmark error, so negative codes stay compact; changing the
        /// DataFormat would make older readers decode a different number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public int error
        {
            get { return _error ?? default; }
            set
            {
                _error = value;
                OnPropertyChanged("error");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get { return _error != null; }
            set
            {
                if (value == (_error == null))
                    _error = value ? error : (int?)null;
            }
        }
        private bool ShouldSerializeerror() => errorSpecified;
        private void Reseterror() => errorSpecified = false;

        /// <summary>
        /// TwosComplement on a ulong is a plain varint, so a count of 1 takes one byte and values
        /// up to 127 fit in one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"failure_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong failure_count
        {
            // An unset count reads as 0, which looks the same as "no failures";
            // failure_countSpecified is the only way to see that the field was absent.
            get { return _failure_count ?? default; }
            set
            {
                _failure_count = value;
                OnPropertyChanged("failure_count");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool failure_countSpecified
        {
            get { return _failure_count != null; }
            set
            {
                // Setting the flag true on an unset count stores 0 and makes it present; setting
                // it false drops the count without raising PropertyChanged.
                if (value == (_failure_count == null))
                    _failure_count = value ? failure_count : (ulong?)null;
            }
        }
        private bool ShouldSerializefailure_count() => failure_countSpecified;
        private void Resetfailure_count() => failure_countSpecified = false;

        /// <summary>
        /// A signed long written as TwosComplement: non-negative values are short varints, but any
        /// negative value costs ten bytes because the sign bits fill the full 64-bit width.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"last_failure_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long last_failure_time
        {
            // Absent and 0 both read as 0 here; check last_failure_timeSpecified before treating 0
            // as a real value.
            get { return _last_failure_time ?? default; }
            set
            {
                _last_failure_time = value;
                OnPropertyChanged("last_failure_time");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool last_failure_timeSpecified
        {
            get { return _last_failure_time != null; }
            set
            {
                // Same presence toggle as the other scalars: true on an empty field writes 0 into
                // it, false clears it to null.
                if (value == (_last_failure_time == null))
                    _last_failure_time = value ? last_failure_time : (long?)null;
            }
        }
        private bool ShouldSerializelast_failure_time() => last_failure_timeSpecified;
        private void Resetlast_failure_time() => last_failure_timeSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Unknown fields read into this message, for example from a sender using a wider schema,
        /// are stored here and written back if the object is serialized again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps one Pb.Net.Interface message; with no scalar members there are no Specified flags, and
    /// a null interface serializes as an empty event.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemNetInterfaceAdded")]
    public class EventSystemNetInterfaceAdded : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.Net.Interface _net_interface;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"net_interface", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.Interface net_interface
        {
            // The getter passes back the stored reference unchanged, so null is possible and
            // callers must check for it.
            get { return _net_interface; }
            set
            {
                _net_interface = value;
                OnPropertyChanged("net_interface");
            }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Identical in layout to the added event, including field number 8; only the contract name and
    /// the C# type tell the two apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemNetInterfaceRemoved")]
    public class EventSystemNetInterfaceRemoved : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.Net.Interface _net_interface;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"net_interface", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.Interface net_interface
        {
            get { return _net_interface; }
            set
            {
                _net_interface = value;
                OnPropertyChanged("net_interface");
            }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields, so a serialized instance has an empty payload unless extension data was
    /// kept from an earlier read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemLowResources")]
    public class EventSystemLowResources : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Kept for the shared INotifyPropertyChanged shape; no property in this class calls
        /// OnPropertyChanged.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// With no declared members, everything read from the wire for this type goes into the
        /// extension object when one is created.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries one optional string; an unset name and an empty name both read as "" and differ only
    /// in plugin_nameSpecified.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemPluginLoadError")]
    public class EventSystemPluginLoadError : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _plugin_name;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"plugin_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string plugin_name
        {
            // Never returns null, so callers can compare the name without a null check.
            get { return _plugin_name ?? ""; }
            set
            {
                _plugin_name = value;
                OnPropertyChanged("plugin_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool plugin_nameSpecified
        {
            get { return _plugin_name != null; }
            set
            {
                // Setting the flag true on an unset name stores "" and marks it present, so an
                // empty string is then written.
                if (value == (_plugin_name == null))
                    _plugin_name = value ? plugin_name : (string)null;
            }
        }
        private bool ShouldSerializeplugin_name() => plugin_nameSpecified;
        private void Resetplugin_name() => plugin_nameSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same single-string layout as the plugin error, under its own contract name and member name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemAnalyticsQueueFull")]
    public class EventSystemAnalyticsQueueFull : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private string _service_name;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"service_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string service_name
        {
            get { return _service_name ?? ""; }
            set
            {
                _service_name = value;
                OnPropertyChanged("service_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool service_nameSpecified
        {
            get { return _service_name != null; }
            set
            {
                // The presence toggle bypasses the service_name setter, so it changes
                // serialization without notifying listeners.
                if (value == (_service_name == null))
                    _service_name = value ? service_name : (string)null;
            }
        }
        private bool ShouldSerializeservice_name() => service_nameSpecified;
        private void Resetservice_name() => service_nameSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Like the low-resources event, it declares no members and works as a marker whose type alone
    /// carries the meaning.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemAnalyticsConnectionLost")]
    public class EventSystemAnalyticsConnectionLost : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs a Uuid message, which is absent when null, with an optional string that has a presence
    /// flag; each can be set without the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventSystemServerDisconnected")]
    public class EventSystemServerDisconnected : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.Legacy.Eagle.Uuid _server_uuid;
        private string _server_name;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"server_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Legacy.Eagle.Uuid server_uuid
        {
            // Returns the stored Uuid reference or null; no default instance is made on read.
            get { return _server_uuid; }
            set
            {
                _server_uuid = value;
                OnPropertyChanged("server_uuid");
            }
        }

        /// <summary>
        /// Field 9 here, whereas server_name is field 12 in the bookmark event; numbers are local
        /// to each contract, so they must not be copied between classes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string server_name
        {
            get { return _server_name ?? ""; }
            set
            {
                _server_name = value;
                OnPropertyChanged("server_name");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_nameSpecified
        {
            get { return _server_name != null; }
            set
            {
                // Setting true on an unset name stores "" and marks it present; setting false
                // clears it, and neither path raises PropertyChanged.
                if (value == (_server_name == null))
                    _server_name = value ? server_name : (string)null;
            }
        }
        private bool ShouldSerializeserver_name() => server_nameSpecified;
        private void Resetserver_name() => server_nameSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Same lazy extension storage as the other contracts, with its own field per instance, so
        /// unknown data is never shared between objects.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
