/*
 * Holds the request and response messages that protobuf-net reads and writes for access-control
 * calls: granting a door, updating a connection, listing groups, listing the users of a group, and
 * fetching one user. Each value sits in a private backing field, and its public setter stores it,
 * then raises PropertyChanged with the field's name. Scalar and string fields use null to mean
 * absent, while their getters substitute 0, false or an empty string. Specified, ShouldSerialize
 * and Reset members let the serializer write only fields that were set. Message-typed fields are
 * absent when null, and repeated fields are fixed lists.
 */
using System;
using System.Collections.Generic;
namespace Pb.Rpc.Client.SvcAccessControl
{
    /// <summary>
    /// Request holding a single door identifier as field 1. When door_id is null the field is
    /// treated as absent and nothing is encoded for it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GrantDoorReq")]
    public class GrantDoorReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.CmnSys.AccessControl.AccessControlId _door_id;

        /// <summary>
        /// Message-typed field with no Specified companion: presence is simply whether the
        /// reference is non-null, and DefaultValue(null) marks null as its default. The setter does
        /// not compare old and new values, so assigning the same object again still raises
        /// PropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"door_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.AccessControlId door_id
        {
            get => _door_id;
            set
            {
                _door_id = value;
                OnPropertyChanged("door_id");
            }
        }
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject, and only when createIfMissing is true.
        /// protobuf-net keeps fields with unrecognised numbers here so they survive a decode
        /// followed by an encode. It is passed by ref so the helper can assign it on first use.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
           => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the name each setter passes in. With no subscribers the null
        /// check skips the call. It is virtual so a derived class can extend or intercept
        /// notification.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Response carrying one integer error code as field 1. An unset code reads as 0, so
    /// errorSpecified is the only way to tell an explicit 0 from a missing code.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GrantDoorRsp")]
    public class GrantDoorRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the error field was neither decoded nor assigned.
        /// </summary>
        private int? _error;

        /// <summary>
        /// TwosComplement writes the int as a plain varint: a code of 3 takes one byte, while a
        /// negative code such as -1 takes ten. Any assignment, 0 included, fills the backing field,
        /// so error = 0 makes errorSpecified true and the field is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            get => _error ?? default(int);
            set
            {
                _error = value;
                OnPropertyChanged("error");
            }
        }
        /// <summary>
        /// Presence flag, hidden from XmlSerializer and property grids. The setter acts only when
        /// the requested state differs from the current one: true on an absent field stores the
        /// getter's fallback 0, and false on a present field resets it to null. The other two
        /// combinations do nothing, and no PropertyChanged is raised either way.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorSpecified
        {
            get => _error != null;
            set
            {
                if (value == (_error == null))
                    _error = value ? this.error : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net and System.ComponentModel find these two by name: ShouldSerialize decides
        /// whether the field is written, and Reset clears it. Both route through errorSpecified.
        /// </summary>
        private bool ShouldSerializeerror() => this.errorSpecified;
        private void Reseterror() => this.errorSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
           => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Request with an enable flag as field 1 and connection details as field 2. enabled uses the
    /// nullable presence pattern, while connection_info counts as present only when non-null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateConnectionReq")]
    public class UpdateConnectionReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable so that an explicit false can be told apart from a missing value, even though
        /// the getter reports false in both cases.
        /// </summary>
        private bool? _enabled;
        private Pb.CmnSys.AccessControl.AccessControlConnectionInfo _connection_info;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool enabled
        {
            get => _enabled ?? default(bool);
            set
            {
                _enabled = value;
                OnPropertyChanged("enabled");
            }
        }
        /// <summary>
        /// Setting this true while absent stores false, so the flag is then written as an explicit
        /// false rather than left out.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool enabledSpecified
        {
            get => _enabled != null;
            set
            {
                if (value == (_enabled == null))
                    _enabled = value ? this.enabled : (bool?)null;
            }
        }
        private bool ShouldSerializeenabled() => this.enabledSpecified;
        private void Resetenabled() => this.enabledSpecified = false;

        /// <summary>
        /// Field 2: a null value is left out of the encoding, and it decodes back as null when the
        /// field is missing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"connection_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.AccessControlConnectionInfo connection_info
        {
            get => _connection_info;
            set
            {
                _connection_info = value;
                OnPropertyChanged("connection_info");
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
           => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Response with an error code and two strings as fields 1 to 3. All three use the
    /// null-means-absent pattern, so a reader has to check the Specified flags before treating 0 or
    /// an empty string as real data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateConnectionRsp")]
    public class UpdateConnectionRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private int? _error;
        /// <summary>
        /// Null marks absence for both strings. Their getters turn null into an empty string, so
        /// callers never receive null from fingerprint or certificate.
        /// </summary>
        private string _fingerprint;
        private string _certificate;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error
        {
            get => _error ?? default(int);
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
            get => _error != null;
            set
            {
                if (value == (_error == null))
                    _error = value ? this.error : (int?)null;
            }
        }
        private bool ShouldSerializeerror() => this.errorSpecified;
        private void Reseterror() => this.errorSpecified = false;

        /// <summary>
        /// Assigning null here makes the field absent again. Assigning an empty string keeps it
        /// specified, so it is written as a present zero-length string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"fingerprint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string fingerprint
        {
            get => _fingerprint ?? "";
            set
            {
                _fingerprint = value;
                OnPropertyChanged("fingerprint");
            }
        }
        /// <summary>
        /// Setting true while absent stores the getter's empty string, so a zero-length field is
        /// then written. Setting false drops the text entirely.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool fingerprintSpecified
        {
            get => _fingerprint != null;
            set
            {
                if (value == (_fingerprint == null))
                    _fingerprint = value ? this.fingerprint : null;
            }
        }
        private bool ShouldSerializefingerprint() => this.fingerprintSpecified;
        private void Resetfingerprint() => this.fingerprintSpecified = false;

        /// <summary>
        /// Field 3, with the same presence rules as fingerprint: null is absent, and "" is present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"certificate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string certificate
        {
            get => _certificate ?? "";
            set
            {
                _certificate = value;
                OnPropertyChanged("certificate");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool certificateSpecified
        {
            get => _certificate != null;
            set
            {
                if (value == (_certificate == null))
                    _certificate = value ? this.certificate : null;
            }
        }
        private bool ShouldSerializecertificate() => this.certificateSpecified;
        private void Resetcertificate() => this.certificateSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
           => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Request with no fields of its own. It encodes to zero bytes unless extension data has been
    /// attached or carried over from a decoded message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GetGroupsReq")]
    public class GetGroupsReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
           => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Response returning the groups as a repeated field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GetGroupsRsp")]
    public class GetGroupsRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Readonly and created up front, so groups is never null. protobuf-net decodes by
        /// appending each element to this existing list, and an empty list writes nothing. Adding
        /// or removing items raises no PropertyChanged, because there is no setter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.AccessControl.AccessControlGroup> _groups = new global::System.Collections.Generic.List<Pb.CmnSys.AccessControl.AccessControlGroup>();
        [global::ProtoBuf.ProtoMember(1, Name = @"groups", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.AccessControl.AccessControlGroup> groups
        {
            get => _groups;
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
           => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Request naming one group by identifier as field 1. A null group_id is absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GetUsersForGroupReq")]
    public class GetUsersForGroupReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.CmnSys.AccessControl.AccessControlId _group_id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"group_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.AccessControlId group_id
        {
            get => _group_id;
            set
            {
                _group_id = value;
                OnPropertyChanged("group_id");
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
           => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Response listing the users of a group, with the same fixed-list rules as GetGroupsRsp: never
    /// null, filled by appending, and no change notification.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GetUsersForGroupRsp")]
    public class GetUsersForGroupRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private readonly global::System.Collections.Generic.List<Pb.CmnSys.AccessControl.AccessControlUser> _users = new global::System.Collections.Generic.List<Pb.CmnSys.AccessControl.AccessControlUser>();
        [global::ProtoBuf.ProtoMember(1, Name = @"users", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Pb.CmnSys.AccessControl.AccessControlUser> users
        {
            get => _users;
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
           => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Request for one user by identifier as field 1. A null user_id is absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GetUserReq")]
    public class GetUserReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.CmnSys.AccessControl.AccessControlId _user_id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.AccessControlId user_id
        {
            get => _user_id;
            set
            {
                _user_id = value;
                OnPropertyChanged("user_id");
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
           => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Response wrapping a single user as field 1. A message without that field decodes to a null
    /// user, so callers must handle null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"GetUserRsp")]
    public class GetUserRsp : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private Pb.CmnSys.AccessControl.AccessControlUser _user;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.CmnSys.AccessControl.AccessControlUser user
        {
            get => _user;
            set
            {
                _user = value;
                OnPropertyChanged("user");
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
           => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
