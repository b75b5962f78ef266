/*
 * Defines a protobuf-net message for a user's saved-view change on a ttx panel. It carries user
 * and client identity, the saved view and its creator, the ttx item, a position and the client IP,
 * with is_added as the change flag. Scalar, string and byte-array values sit in nullable or
 * reference backing fields, so an absent value can be told apart from a default one. The public
 * getter substitutes a default, the Specified property reports presence, and the private
 * ShouldSerialize and Reset methods let protobuf-net skip or clear absent fields. The two Gid
 * fields and client_ip have no such helpers, so a null reference alone marks them absent.
 */
using System;
using System.ComponentModel;

// EventUserSavedViewTtxPanel
namespace Pb.CmnSys.Events
{
    /// <summary>
    /// The contract name and the tag numbers on the properties below are what the wire format
    /// depends on; renumbering a tag makes existing serialized data decode into the wrong member.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"EventUserSavedViewTtxPanel")]
    public class EventUserSavedViewTtxPanel : ProtoBuf.IExtensible , System.ComponentModel.INotifyPropertyChanged
    {
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every property setter calls this after storing its value, even when the new value equals
        /// the old one, while the Specified setters never call it, so toggling presence goes
        /// unnoticed by listeners.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IExtensible

        /// <summary>
        /// Holds fields read from the wire that this contract does not declare, so they survive a
        /// deserialize and serialize round trip; it stays null until protobuf-net asks for it.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// With createIfMissing true the protobuf-net helper allocates the extension object on
        /// first use through the ref parameter; with false nothing is allocated.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion

        #region Constructors

        /// <summary>
        /// Every backing field starts null, so a fresh instance reports all Specified flags false
        /// and serializes no fields until a property is set.
        /// </summary>
        public EventUserSavedViewTtxPanel() {}

        #endregion

        #region Fields

        /// <summary>
        /// Nullable so that an unset id (null) differs from an explicit 0; the nullable and
        /// reference fields below follow the same rule.
        /// </summary>
        private uint? _user_id;

        private string _user_name;

        private byte[] _client_id;

        private string _client_name;

        private bool? _is_added;

        /// <summary>
        /// Has no Specified or ShouldSerialize helper, so null is the only absent state.
        /// </summary>
        private Gid _saved_view_gid;

        private string _saved_view_name;

        /// <summary>
        /// Null means absent, in which case the creator getter reports CREATOR_UNKNOWN.
        /// </summary>
        private Pb.CmnSys.SavedViews.Creator? _creator;

        private Gid _ttx_gid;

        private string _ttx_name;

        private uint? _position;

        private byte[] _user_uuid;

        private Pb.Net.AddrIp _client_ip;
        #endregion

        #region Properties

        /// <summary>
        /// The user id
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
            // Reads 0 when unset, so the getter alone cannot tell a stored 0 from a missing id;
            // check user_idSpecified. FixedSize writes this tag as four fixed bytes rather than a
            // varint.
            get { return _user_id == null ? (uint)0 : _user_id.Value; }
            set { _user_id = value; OnPropertyChanged("user_id"); }
        }

        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            // Setting true on an absent field stores the getter's default (0 here), which makes
            // tag 1 serialize; setting false clears it to null. Setting true on a present value
            // leaves it unchanged.
            set
            {
                if (value && _user_id == null)
                    _user_id = user_id;
                else if (!value && _user_id != null)
                    _user_id = null;
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its name and omits tag 1 entirely when it returns
        /// false.
        /// </summary>
        private bool ShouldSerializeuser_id()
        {
            return user_idSpecified;
        }

        /// <summary>
        /// Returns the field to absent through the Specified setter, so no PropertyChanged is
        /// raised.
        /// </summary>
        private void Resetuser_id()
        {
            user_idSpecified = false;
        }
        /// <summary>
        /// The user name
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            // After user_name = null the getter returns an empty string and user_nameSpecified is
            // false. After user_name = "", the empty string is stored, counted as present and
            // written.
            get { return _user_name ?? ""; }
            set { _user_name = value; OnPropertyChanged("user_name"); }
        }

        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            set
            {
                if (value && _user_name == null)
                    _user_name = user_name;
                else if (!value && _user_name != null)
                    _user_name = null;
            }
        }
        private bool ShouldSerializeuser_name()
        {
            return user_nameSpecified;
        }

        private void Resetuser_name()
        {
            user_nameSpecified = false;
        }
        /// <summary>
        /// The client id
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] client_id
        {
            // Returns the stored array itself, so changing its bytes changes this message; null
            // means absent.
            get { return _client_id ?? null; }
            set { _client_id = value; OnPropertyChanged("client_id"); }
        }

        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool client_idSpecified
        {
            get { return _client_id != null; }
            set
            {
                // Because the getter's default is null, setting client_idSpecified to true on an
                // absent value stores null again and the flag stays false.
                if (value && _client_id == null)
                    _client_id = client_id;
                else if (!value && _client_id != null)
                    _client_id = null;
            }
        }
        private bool ShouldSerializeclient_id()
        {
            return client_idSpecified;
        }

        private void Resetclient_id()
        {
            client_idSpecified = false;
        }
        /// <summary>
        /// The client name
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set { _client_name = value; OnPropertyChanged("client_name"); }
        }

        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool client_nameSpecified
        {
            get { return _client_name != null; }
            set
            {
                if (value && _client_name == null)
                    _client_name = client_name;
                else if (!value && _client_name != null)
                    _client_name = null;
            }
        }
        private bool ShouldSerializeclient_name()
        {
            return client_nameSpecified;
        }

        private void Resetclient_name()
        {
            client_nameSpecified = false;
        }
        /// <summary>
        /// The save view is added
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_added", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool is_added
        {
            // Reads false when absent, so a missing flag and an explicit false look alike here;
            // is_addedSpecified distinguishes them.
            get { return _is_added == null ? default(bool) : _is_added.Value; }
            set { _is_added = value; OnPropertyChanged("is_added"); }
        }

        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool is_addedSpecified
        {
            get { return _is_added != null; }
            set
            {
                if (value && _is_added == null)
                    _is_added = is_added;
                else if (!value && _is_added != null)
                    _is_added = null;
            }
        }
        private bool ShouldSerializeis_added()
        {
            return is_addedSpecified;
        }

        private void Resetis_added()
        {
            is_addedSpecified = false;
        }
        /// <summary>
        /// The saved view
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"saved_view_gid", DataFormat = ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public Gid saved_view_gid
        {
            // Returned exactly as stored with no default substituted; DefaultValue(null) declares
            // null as this member's default.
            get { return _saved_view_gid; }
            set { _saved_view_gid = value; OnPropertyChanged("saved_view_gid"); }
        }
        /// <summary>
        /// The saved view name
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"saved_view_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string saved_view_name
        {
            get { return _saved_view_name ?? ""; }
            set { _saved_view_name = value; OnPropertyChanged("saved_view_name"); }
        }

        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool saved_view_nameSpecified
        {
            get { return _saved_view_name != null; }
            set
            {
                if (value && _saved_view_name == null)
                    _saved_view_name = saved_view_name;
                else if (!value && _saved_view_name != null)
                    _saved_view_name = null;
            }
        }
        private bool ShouldSerializesaved_view_name()
        {
            return saved_view_nameSpecified;
        }

        private void Resetsaved_view_name()
        {
            saved_view_nameSpecified = false;
        }
        /// <summary>
        /// The user who created the save view
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"creator", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.SavedViews.Creator creator
        {
            // TwosComplement writes the enum's numeric value as an ordinary varint.
            get { return _creator == null ? Pb.CmnSys.SavedViews.Creator.CREATOR_UNKNOWN : _creator.Value; }
            set { _creator = value; OnPropertyChanged("creator"); }
        }

        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool creatorSpecified
        {
            get { return _creator != null; }
            set
            {
                if (value && _creator == null)
                    _creator = creator;
                else if (!value && _creator != null)
                    _creator = null;
            }
        }
        private bool ShouldSerializecreator()
        {
            return creatorSpecified;
        }

        private void Resetcreator()
        {
            creatorSpecified = false;
        }
        /// <summary>
        /// The ttx
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ttx_gid", DataFormat = ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public Gid ttx_gid
        {
            // Like saved_view_gid, a null reference is both the default and the absent state.
            get { return _ttx_gid; }
            set { _ttx_gid = value; OnPropertyChanged("ttx_gid"); }
        }
        /// <summary>
        /// The ttx name
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"ttx_name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string ttx_name
        {
            // Empty string when absent, following the same null-versus-empty rule as user_name.
            get { return _ttx_name ?? ""; }
            set { _ttx_name = value; OnPropertyChanged("ttx_name"); }
        }

        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool ttx_nameSpecified
        {
            get { return _ttx_name != null; }
            set
            {
                if (value && _ttx_name == null)
                    _ttx_name = ttx_name;
                else if (!value && _ttx_name != null)
                    _ttx_name = null;
            }
        }
        private bool ShouldSerializettx_name()
        {
            return ttx_nameSpecified;
        }

        private void Resetttx_name()
        {
            ttx_nameSpecified = false;
        }
        /// <summary>
        /// The position
        /// </summary>
        [ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"position", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint position
        {
            // Reads 0 when absent. TwosComplement encodes it as a plain varint, so a position of 5
            // takes one byte after the tag while large values take up to five.
            get { return _position == null ? (uint)0 : _position.Value; }
            set { _position = value; OnPropertyChanged("position"); }
        }

        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool positionSpecified
        {
            get { return _position != null; }
            set
            {
                if (value && _position == null)
                    _position = position;
                else if (!value && _position != null)
                    _position = null;
            }
        }
        private bool ShouldSerializeposition()
        {
            return positionSpecified;
        }

        private void Resetposition()
        {
            positionSpecified = false;
        }
        /// <summary>
        /// The uinque user id
        /// </summary>
        [ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"user_uuid", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            // As with client_id, setting user_uuidSpecified to true while absent leaves the field
            // null, because the default here is null.
            get { return _user_uuid ?? null; }
            set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
        }

        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            set
            {
                if (value && _user_uuid == null)
                    _user_uuid = user_uuid;
                else if (!value && _user_uuid != null)
                    _user_uuid = null;
            }
        }
        private bool ShouldSerializeuser_uuid()
        {
            return user_uuidSpecified;
        }

        private void Resetuser_uuid()
        {
            user_uuidSpecified = false;
        }

        /// <summary>
        /// The client ip
        /// </summary>
        [ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"client_ip", DataFormat = ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            // Setting null makes the IP absent and still raises PropertyChanged.
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged("client_ip"); }
        }
        #endregion
    }
}
