/*
 * Defines three protobuf-net message contracts for user events: a view collaboration request, a
 * virtual matrix monitor being opened, and a PTZ lock change. Each optional scalar, string or
 * bytes field keeps a nullable backing field, so "never set" stays distinct from a default value.
 * The public getter substitutes a default, and the matching Specified property reports presence.
 * The ShouldSerialize and Reset methods that protobuf-net looks for by name read or clear that
 * presence, which decides whether the field is written at all. Value setters raise
 * PropertyChanged. Unknown wire fields are kept in a per-instance extension object.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Collections.Generic;
using global::System.IO;
using global::ProtoBuf;

namespace Pb.CmnSys.Events
{
    /// <summary>
    /// Carries two parties, each with a user id, name and UUID plus a client id, name and IP
    /// address, together with a saved view reference and name. The contract Name is the message
    /// name protobuf-net uses for this type, for example when it generates a schema.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserViewCollaborationRequest")]
    public class EventUserViewCollaborationRequest : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the field was never set or was read without this tag. It is not the same as
        /// 0, which is a value that still gets written.
        /// </summary>
        private uint? _user_id;
        /// <summary>
        /// FixedSize encodes the value as a fixed 4-byte fixed32 instead of a varint. A value of 1
        /// takes 4 bytes rather than 1, while values of 2^28 and above take 4 bytes instead of 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
            // An absent field reads as 0, so callers cannot tell "unset" from an explicit 0
            // through this getter. They must check user_idSpecified.
            get { return _user_id ?? default(uint); }
            // Any assignment, including 0 or the current value, marks the field present and raises
            // PropertyChanged. There is no equality check.
            set { _user_id = value;
            OnPropertyChanged(nameof(user_id));
            }
        }
        /// <summary>
        /// XmlIgnore keeps this flag out of XML output as an element of its own, and
        /// Browsable(false) hides it from property grids. Neither attribute affects protobuf
        /// serialization.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            // The setter acts only when the requested state differs from the current one. For
            // example, setting true while the field is null stores the getter's default of 0, so a
            // 0 is then written. Setting false while the field holds 7 drops it to null. Setting
            // the current state does nothing. This setter never raises PropertyChanged.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializeX and ResetX by name. The first decides whether the
        /// field is emitted, and the second returns it to the absent state.
        /// </summary>
        private bool ShouldSerializeuser_id() => user_idSpecified;
        private void Resetuser_id() => user_idSpecified = false;

        /// <summary>
        /// Raised by every value setter with the property's name. The Specified setters and Reset
        /// methods change presence without raising it.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>Raises the <see cref="PropertyChanged"/> event</summary>
        /// <param name="propertyName">Name of the property that changed</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null dereference.
            var eh = PropertyChanged;
            eh?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private string _user_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            // An unset name reads as "", but an explicit "" is still present and gets written as
            // an empty string.
            get { return _user_name ?? ""; }
            set { _user_name = value;
            OnPropertyChanged(nameof(user_name));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            // Turning presence on for an unset name stores "", so an empty string is then
            // serialized. Turning it off discards any text.
            set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
        }
        private bool ShouldSerializeuser_name() => user_nameSpecified;
        private void Resetuser_name() => user_nameSpecified = false;

        /// <summary>
        /// The array reference is stored as given. Changing its bytes afterwards changes what gets
        /// serialized and raises no PropertyChanged.
        /// </summary>
        private byte[] _client_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] client_id
        {
            // The null fallback is a no-op: unlike the string properties, an unset bytes field
            // reads as null rather than an empty array.
            get { return _client_id ?? null; }
            set { _client_id = value;
            OnPropertyChanged(nameof(client_id));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool client_idSpecified
        {
            get { return _client_id != null; }
            // Setting this to false while an array is held drops the reference, so the field is no
            // longer written.
            set { if (value == (_client_id == null)) _client_id = value ? this.client_id : (byte[])null; }
        }
        private bool ShouldSerializeclient_id() => client_idSpecified;
        private void Resetclient_id() => client_idSpecified = false;

        private string _client_name;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set { _client_name = value;
            OnPropertyChanged(nameof(client_name));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool client_nameSpecified
        {
            get { return _client_name != null; }
            set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
        }
        private bool ShouldSerializeclient_name() => client_nameSpecified;
        private void Resetclient_name() => client_nameSpecified = false;

        /// <summary>
        /// Message-typed fields have no Specified flag. A null reference means absent, and
        /// DefaultValue(null) marks null as the default that needs no output.
        /// </summary>
        private Gid _saved_view_gid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"saved_view_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid saved_view_gid
        {
            // Returns the stored instance itself, so edits made through it change this message
            // without raising PropertyChanged here.
            get { return _saved_view_gid; }
            set { _saved_view_gid = value;
            OnPropertyChanged(nameof(saved_view_gid));
            }
        }

        private string _saved_view_name;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"saved_view_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string saved_view_name
        {
            get { return _saved_view_name ?? ""; }
            set { _saved_view_name = value;
            OnPropertyChanged(nameof(saved_view_name));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool saved_view_nameSpecified
        {
            get { return _saved_view_name != null; }
            set { if (value == (_saved_view_name == null)) _saved_view_name = value ? this.saved_view_name : (string)null; }
        }
        private bool ShouldSerializesaved_view_name() => saved_view_nameSpecified;
        private void Resetsaved_view_name() => saved_view_nameSpecified = false;

        /// <summary>
        /// The collaborator's user id uses the same fixed32 encoding and 0-default rules as
        /// user_id.
        /// </summary>
        private uint? _collaborator_user_id;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"collaborator_user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint collaborator_user_id
        {
            // An absent collaborator id reads as 0. Use collaborator_user_idSpecified to tell it
            // apart from a real 0.
            get { return _collaborator_user_id ?? default(uint); }
            set { _collaborator_user_id = value;
            OnPropertyChanged(nameof(collaborator_user_id));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool collaborator_user_idSpecified
        {
            get { return _collaborator_user_id != null; }
            set { if (value == (_collaborator_user_id == null)) _collaborator_user_id = value ? this.collaborator_user_id : (uint?)null; }
        }
        private bool ShouldSerializecollaborator_user_id() => collaborator_user_idSpecified;
        private void Resetcollaborator_user_id() => collaborator_user_idSpecified = false;

        private string _collaborator_user_name;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"collaborator_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string collaborator_user_name
        {
            get { return _collaborator_user_name ?? ""; }
            set { _collaborator_user_name = value;
            OnPropertyChanged(nameof(collaborator_user_name));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool collaborator_user_nameSpecified
        {
            get { return _collaborator_user_name != null; }
            set { if (value == (_collaborator_user_name == null)) _collaborator_user_name = value ? this.collaborator_user_name : (string)null; }
        }
        private bool ShouldSerializecollaborator_user_name() => collaborator_user_nameSpecified;
        private void Resetcollaborator_user_name() => collaborator_user_nameSpecified = false;

        /// <summary>
        /// Like client_id, the collaborator's client id is held by reference and reads as null when
        /// unset.
        /// </summary>
        private byte[] _collaborator_client_id;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"collaborator_client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] collaborator_client_id
        {
            get { return _collaborator_client_id ?? null; }
            set { _collaborator_client_id = value;
            OnPropertyChanged(nameof(collaborator_client_id));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool collaborator_client_idSpecified
        {
            get { return _collaborator_client_id != null; }
            set { if (value == (_collaborator_client_id == null)) _collaborator_client_id = value ? this.collaborator_client_id : (byte[])null; }
        }
        private bool ShouldSerializecollaborator_client_id() => collaborator_client_idSpecified;
        private void Resetcollaborator_client_id() => collaborator_client_idSpecified = false;

        private string _collaborator_client_name;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"collaborator_client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string collaborator_client_name
        {
            get { return _collaborator_client_name ?? ""; }
            set { _collaborator_client_name = value;
            OnPropertyChanged(nameof(collaborator_client_name));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool collaborator_client_nameSpecified
        {
            get { return _collaborator_client_name != null; }
            set { if (value == (_collaborator_client_name == null)) _collaborator_client_name = value ? this.collaborator_client_name : (string)null; }
        }
        private bool ShouldSerializecollaborator_client_name() => collaborator_client_nameSpecified;
        private void Resetcollaborator_client_name() => collaborator_client_nameSpecified = false;

        /// <summary>
        /// The tag number, not the declaration order, identifies a field on the wire. Tags 11 to 14
        /// must keep their numbers for existing encoded data to decode into the same properties.
        /// </summary>
        private byte[] _user_uuid;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            get { return _user_uuid ?? null; }
            set { _user_uuid = value;
            OnPropertyChanged(nameof(user_uuid));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
        }
        private bool ShouldSerializeuser_uuid() => user_uuidSpecified;
        private void Resetuser_uuid() => user_uuidSpecified = false;

        private byte[] _collaborator_user_uuid;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"collaborator_user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] collaborator_user_uuid
        {
            get { return _collaborator_user_uuid ?? null; }
            set { _collaborator_user_uuid = value;
            OnPropertyChanged(nameof(collaborator_user_uuid));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool collaborator_user_uuidSpecified
        {
            get { return _collaborator_user_uuid != null; }
            set { if (value == (_collaborator_user_uuid == null)) _collaborator_user_uuid = value ? this.collaborator_user_uuid : (byte[])null; }
        }
        private bool ShouldSerializecollaborator_user_uuid() => collaborator_user_uuidSpecified;
        private void Resetcollaborator_user_uuid() => collaborator_user_uuidSpecified = false;

        /// <summary>
        /// The client address is a nested message held by reference. Null means it is not written.
        /// </summary>
        private Pb.Net.AddrIp _client_ip;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value;
            OnPropertyChanged(nameof(client_ip));
            }
        }

        /// <summary>
        /// The collaborator's address follows the same null-means-absent rule as client_ip, under
        /// tag 14.
        /// </summary>
        private Pb.Net.AddrIp _collaborator_client_ip;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"collaborator_client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp collaborator_client_ip
        {
            get { return _collaborator_client_ip; }
            set { _collaborator_client_ip = value;
            OnPropertyChanged(nameof(collaborator_client_ip));
            }
        }

        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so
        /// re-serializing the object can write them back out. It stays null until protobuf-net asks
        /// for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Has the same first six fields and tags as the collaboration request but no collaborator
    /// fields. Here user_uuid is tag 7 and client_ip is tag 8, where the request uses 11 and 13.
    /// Bytes from one type therefore do not decode into the other with the same meaning.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserVirtualMatrixMonitorOpen")]
    public class EventUserVirtualMatrixMonitorOpen : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Same fixed32 encoding and null-means-absent rule as the request's user_id.
        /// </summary>
        private uint? _user_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
            get { return _user_id ?? default(uint); }
            set { _user_id = value;
            OnPropertyChanged(nameof(user_id));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            // Setting true on an absent id stores 0. Setting false clears it. Repeating the
            // current state does nothing.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }
        private bool ShouldSerializeuser_id() => user_idSpecified;
        private void Resetuser_id() => user_idSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>Raises the <see cref="PropertyChanged"/> event</summary>
        /// <param name="propertyName">Name of the property that changed</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var eh = PropertyChanged;
            eh?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private string _user_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            get { return _user_name ?? ""; }
            set { _user_name = value;
            OnPropertyChanged(nameof(user_name));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
        }
        private bool ShouldSerializeuser_name() => user_nameSpecified;
        private void Resetuser_name() => user_nameSpecified = false;

        /// <summary>
        /// Stored by reference and read back as null when never set.
        /// </summary>
        private byte[] _client_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] client_id
        {
            get { return _client_id ?? null; }
            set { _client_id = value;
            OnPropertyChanged(nameof(client_id));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool client_idSpecified
        {
            get { return _client_id != null; }
            set { if (value == (_client_id == null)) _client_id = value ? this.client_id : (byte[])null; }
        }
        private bool ShouldSerializeclient_id() => client_idSpecified;
        private void Resetclient_id() => client_idSpecified = false;

        private string _client_name;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set { _client_name = value;
            OnPropertyChanged(nameof(client_name));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool client_nameSpecified
        {
            get { return _client_name != null; }
            set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
        }
        private bool ShouldSerializeclient_name() => client_nameSpecified;
        private void Resetclient_name() => client_nameSpecified = false;

        /// <summary>
        /// Message reference with no presence flag. Null leaves tag 5 out of the output.
        /// </summary>
        private Gid _saved_view_gid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"saved_view_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid saved_view_gid
        {
            get { return _saved_view_gid; }
            set { _saved_view_gid = value;
            OnPropertyChanged(nameof(saved_view_gid));
            }
        }

        private string _saved_view_name;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"saved_view_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string saved_view_name
        {
            get { return _saved_view_name ?? ""; }
            set { _saved_view_name = value;
            OnPropertyChanged(nameof(saved_view_name));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool saved_view_nameSpecified
        {
            get { return _saved_view_name != null; }
            set { if (value == (_saved_view_name == null)) _saved_view_name = value ? this.saved_view_name : (string)null; }
        }
        private bool ShouldSerializesaved_view_name() => saved_view_nameSpecified;
        private void Resetsaved_view_name() => saved_view_nameSpecified = false;

        /// <summary>
        /// Uses tag 7 in this message. The request class carries the same name under tag 11.
        /// </summary>
        private byte[] _user_uuid;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            get { return _user_uuid ?? null; }
            set { _user_uuid = value;
            OnPropertyChanged(nameof(user_uuid));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
        }
        private bool ShouldSerializeuser_uuid() => user_uuidSpecified;
        private void Resetuser_uuid() => user_uuidSpecified = false;

        /// <summary>
        /// Tag 8 here. Null means the address is omitted.
        /// </summary>
        private Pb.Net.AddrIp _client_ip;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value;
            OnPropertyChanged(nameof(client_ip));
            }
        }

        /// <summary>
        /// Keeps unrecognized wire fields for this message so they survive a read-then-write round
        /// trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

    /// <summary>
    /// Unlike the other two messages, user_id here is a length-delimited bytes field and not a
    /// fixed32 number. Code copying ids between these types must convert between them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserPtzLock")]
    public class EventUserPtzLock : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null when unset. The setter keeps the caller's array reference.
        /// </summary>
        private byte[] _user_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_id
        {
            get { return _user_id ?? null; }
            set { _user_id = value;
            OnPropertyChanged(nameof(user_id));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            // Setting false drops the stored array. Setting the current state does nothing.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (byte[])null; }
        }
        private bool ShouldSerializeuser_id() => user_idSpecified;
        private void Resetuser_id() => user_idSpecified = false;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>Raises the <see cref="PropertyChanged"/> event</summary>
        /// <param name="propertyName">Name of the property that changed</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var eh = PropertyChanged;
            eh?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private string _user_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            get { return _user_name ?? ""; }
            set { _user_name = value;
            OnPropertyChanged(nameof(user_name));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
        }
        private bool ShouldSerializeuser_name() => user_nameSpecified;
        private void Resetuser_name() => user_nameSpecified = false;

        /// <summary>
        /// The list is created once and cannot be replaced, only filled or cleared. On
        /// deserialization protobuf-net adds the decoded Gid items to this same instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Gid> _entity_gids = new global::System.Collections.Generic.List<Gid>();
        /// <summary>
        /// This is tag 9 even though it is declared between tags 2 and 5. Each Gid is written as
        /// its own tag-9 entry, and an empty list writes nothing. Adding or removing items raises
        /// no PropertyChanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, Name=@"entity_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Gid> entity_gids { get { return _entity_gids; } }

        private string _device_name;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string device_name
        {
            // An unset device name reads as "", while an explicit "" is still written.
            get { return _device_name ?? ""; }
            set { _device_name = value;
            OnPropertyChanged(nameof(device_name));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool device_nameSpecified
        {
            get { return _device_name != null; }
            set { if (value == (_device_name == null)) _device_name = value ? this.device_name : (string)null; }
        }
        private bool ShouldSerializedevice_name() => device_nameSpecified;
        private void Resetdevice_name() => device_nameSpecified = false;

        /// <summary>
        /// Null means the lock state was not sent, which differs from an explicit false.
        /// </summary>
        private bool? _lock;
        /// <summary>
        /// On the wire a bool is a varint of 0 or 1, so false is written whenever lockSpecified is
        /// true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool @lock
        {
            // An absent lock reads as false, the same as an explicit unlock. Check lockSpecified
            // to tell the two apart.
            get { return _lock ?? default(bool); }
            set { _lock = value;
            // nameof(@lock) yields "lock" without the @, so listeners receive the plain field
            // name.
            OnPropertyChanged(nameof(@lock));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool lockSpecified
        {
            get { return _lock != null; }
            // Setting true on an absent lock stores false, which is then serialized as 0. Setting
            // false clears it back to absent.
            set { if (value == (_lock == null)) _lock = value ? this.@lock : (bool?)null; }
        }
        private bool ShouldSerializelock() => lockSpecified;
        private void Resetlock() => lockSpecified = false;

        /// <summary>
        /// Tag 7, stored by reference, and null when unset.
        /// </summary>
        private byte[] _user_uuid;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            get { return _user_uuid ?? null; }
            set { _user_uuid = value;
            OnPropertyChanged(nameof(user_uuid));
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
        }
        private bool ShouldSerializeuser_uuid() => user_uuidSpecified;
        private void Resetuser_uuid() => user_uuidSpecified = false;

        /// <summary>
        /// Tag 8, declared after tags 5 to 7. Null leaves the device reference out.
        /// </summary>
        private Gid _device_gid;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value;
            OnPropertyChanged(nameof(device_gid));
            }
        }

        /// <summary>
        /// Tag 10. The address message is omitted when null.
        /// </summary>
        private Pb.Net.AddrIp _client_ip;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value;
            OnPropertyChanged(nameof(client_ip));
            }
        }

        /// <summary>
        /// Unknown tags read into this message are retained here and written back on the next
        /// serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
