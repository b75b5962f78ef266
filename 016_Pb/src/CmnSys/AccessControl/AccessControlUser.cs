/*
 * Holds one access-control user as a protobuf-net message: an id, optional first name, last name,
 * user name, email, enabled flag and photo, plus a repeated list of group ids. Each optional
 * scalar lives in a nullable backing field, so "never set" can be told apart from a default value.
 * The public getter hides that null behind a default, while the matching Specified property and
 * the ShouldSerialize and Reset methods expose and control presence for protobuf-net. Value
 * setters raise PropertyChanged through OnPropertyChanged, and fields the contract does not
 * declare are kept in the extension object so they survive a read and rewrite.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.AccessControl
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccessControlUser")]
    public class AccessControlUser : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Message-typed field 1. Null means the id is absent, so it needs no Specified companion,
        /// and protobuf-net writes nothing for a null reference.
        /// </summary>
        private global::Pb.CmnSys.AccessControl.AccessControlId _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::Pb.CmnSys.AccessControl.AccessControlId id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged("id");
            }
        }

        /// <summary>
        /// Null means field 2 was never set. The getter turns that into an empty string, so check
        /// first_nameSpecified rather than comparing with "" to learn whether a value was sent.
        /// </summary>
        private string _first_name;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"first_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string first_name
        {
            get { return _first_name ?? ""; }
            set
            {
                _first_name = value;
                OnPropertyChanged("first_name");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool first_nameSpecified
        {
            get { return _first_name != null; }
            // Acts only when the request changes presence. True on an absent field stores the
            // getter's empty string; false on a present field sets it back to null; any other call
            // does nothing. It writes the field directly, so no PropertyChanged is raised.
            set
            {
                if(value == (_first_name == null))
                    _first_name = value ? first_name : (string)null;
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset by name, so the field is written only when
        /// the backing value is non-null. An explicitly assigned empty string is therefore still
        /// written.
        /// </summary>
        private bool ShouldSerializefirst_name() { return first_nameSpecified;  }
        private void Resetfirst_name() { first_nameSpecified = false; }

        private string _last_name;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"last_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string last_name
        {
            get { return _last_name ?? ""; }
            set
            {
                _last_name = value;
                OnPropertyChanged("last_name");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool last_nameSpecified
        {
            get { return _last_name != null;  }
            set
            {
                if (value == (_last_name == null))
                    _last_name = value ? last_name : (string)null;
            }
        }
        private bool ShouldSerializelast_name() { return last_nameSpecified; }
        private void Resetlast_name() { last_nameSpecified = false; }

        /// <summary>
        /// Repeated field 4 has no presence tracking: an empty list means no entries, and the list
        /// is never null. protobuf-net adds decoded items into this same instance, and adding or
        /// removing items raises no PropertyChanged.
        /// </summary>
        private readonly List<AccessControlId> _group_ids = new List<AccessControlId>();
        [global::ProtoBuf.ProtoMemberAttribute(4, Name = @"group_ids", DataFormat = DataFormat.Default)]
        public List<AccessControlId> group_ids
        {
            get { return _group_ids; }
        }

        private string _user_name;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            get { return _user_name ?? ""; }
            set
            {
                _user_name = value;
                OnPropertyChanged("user_name");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null;  }
            set
            {
                if (value == (_user_name == null))
                    _user_name = value ? user_name : (string)null;
            }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }

        /// <summary>
        /// Nullable so an explicit false can be told from absent. After enabled = false,
        /// enabledSpecified is true and false is written; a fresh instance also reads false, but
        /// enabledSpecified is false and nothing is written.
        /// </summary>
        private bool? _enabled;
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool enabled
        {
            get { return _enabled ?? default(bool); }
            set
            {
                _enabled = value;
                OnPropertyChanged("enabled");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool enabledSpecified
        {
            get { return _enabled != null; }
            set
            {
                if (value == (_enabled == null))
                    _enabled = value ? enabled : (bool?)null;
            }
        }
        private bool ShouldSerializeenabled() { return enabledSpecified; }
        private void Resetenabled() { enabledSpecified = false; }

        private string _email_address;
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"email_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string email_address
        {
            get { return _email_address ?? ""; }
            set
            {
                _email_address = value;
                OnPropertyChanged("email_address");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool email_addressSpecified
        {
            get { return _email_address != null; }
            set
            {
                if (value == (_email_address == null))
                    _email_address = value ? email_address : (string)null;
            }
        }
        private bool ShouldSerializeemail_address() { return email_addressSpecified; }
        private void Resetemail_address() { email_addressSpecified = false; }

        /// <summary>
        /// Unlike the string fields, the getter yields null rather than an empty value when no
        /// photo is set, so callers must handle a null array.
        /// </summary>
        private byte[] _photo;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"photo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] photo
        {
            get { return _photo ?? null; }
            set
            {
                _photo = value;
                OnPropertyChanged("photo");
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool photoSpecified
        {
            get { return _photo != null; }
            set
            {
                if (value == (_photo == null))
                    _photo = value ? photo : (byte[])null;
            }
        }
        private bool ShouldSerializephoto() { return photoSpecified; }
        private void Resetphoto() { photoSpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Holds wire fields whose numbers this contract does not declare. It is created lazily
        /// through GetExtensionObject and written back out when protobuf-net serializes the message
        /// again.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Called only by the value setters above. Changes made through the Specified setters or
        /// the group_ids list are not reported.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
