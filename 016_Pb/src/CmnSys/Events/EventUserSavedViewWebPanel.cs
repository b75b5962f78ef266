/*
 * Defines a protobuf-net message for a user's saved-view change on a web panel identified by a url
 * string, with is_added as the change flag. The fields mirror the ttx panel event except that url
 * takes tag 9, which moves position, user_uuid and client_ip to tags 10, 11 and 12. Each optional
 * value lives in a nullable or reference backing field; getters fill in defaults and the
 * Specified, ShouldSerialize and Reset members expose and control presence for protobuf-net. Gid
 * and AddrIp members rely on a null reference alone, and every property setter raises
 * PropertyChanged.
 */
using System;
using System.ComponentModel;

// EventUserSavedViewWebPanel
namespace Pb.CmnSys.Events
{
    /// <summary>
    /// Tags on the properties below are fixed by this contract; they are not shared with the ttx
    /// panel message, so data written by one class must not be read as the other.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"EventUserSavedViewWebPanel")]
    public class EventUserSavedViewWebPanel : ProtoBuf.IExtensible , System.ComponentModel.INotifyPropertyChanged
    {
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by each property setter after the store, whether or not the value changed;
        /// Specified setters bypass it.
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
        /// Keeps undeclared wire fields so a round trip through this class preserves them; null
        /// until first requested.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// The protobuf-net helper creates the extension object lazily through the ref argument
        /// only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        #endregion

        #region Constructors

        /// <summary>
        /// All fields start null, so nothing is marked present and an empty instance serializes to
        /// no fields.
        /// </summary>
        public EventUserSavedViewWebPanel() {}

        #endregion

        #region Fields

        /// <summary>
        /// Null marks the id as unset, which keeps it distinct from an explicit 0.
        /// </summary>
        private uint? _user_id;

        private string _user_name;

        private byte[] _client_id;

        private string _client_name;

        private bool? _is_added;

        /// <summary>
        /// No presence helpers exist for this field; a null reference is the absent state.
        /// </summary>
        private Gid _saved_view_gid;

        private string _saved_view_name;

        private Pb.CmnSys.SavedViews.Creator? _creator;

        /// <summary>
        /// Null means the url was never set; the getter then yields an empty string.
        /// </summary>
        private string _url;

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
            // Returns 0 for an absent id; FixedSize writes the value as four fixed bytes on the
            // wire.
            get { return _user_id == null ? (uint)0 : _user_id.Value; }
            set { _user_id = value; OnPropertyChanged("user_id"); }
        }

        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            set
            {
                // Turning the flag on stores the current default (0), so the field becomes present
                // and is written; turning it off nulls the field.
                if (value && _user_id == null)
                    _user_id = user_id;
                else if (!value && _user_id != null)
                    _user_id = null;
            }
        }
        /// <summary>
        /// protobuf-net looks this method up by name and skips tag 1 when it returns false.
        /// </summary>
        private bool ShouldSerializeuser_id()
        {
            return user_idSpecified;
        }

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
            // A null assignment leaves the field absent while reads still return "", whereas
            // assigning "" marks it present.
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
            // Hands back the stored array, not a copy, so edits to its bytes alter this message.
            get { return _client_id ?? null; }
            set { _client_id = value; OnPropertyChanged("client_id"); }
        }

        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool client_idSpecified
        {
            get { return _client_id != null; }
            set
            {
                // The getter's default is null, so switching client_idSpecified on while absent
                // stores null and the flag remains false.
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
            // A missing flag reads as false, the same as an explicit false; only is_addedSpecified
            // tells them apart.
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
        /// The saved view id
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"saved_view_gid", DataFormat = ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public Gid saved_view_gid
        {
            // No default is substituted; null is both the declared DefaultValue and the absent
            // state.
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
            // Absent reads as CREATOR_UNKNOWN; TwosComplement sends the enum's number as a normal
            // varint.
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
        /// The url
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"url", DataFormat = ProtoBuf.DataFormat.Default)]
        public string url
        {
            // Example: url = null leaves urlSpecified false and reads "", while url = "" is
            // present and serialized as an empty string at tag 9.
            get { return _url ?? ""; }
            set { _url = value; OnPropertyChanged("url"); }
        }

        [System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool urlSpecified
        {
            get { return _url != null; }
            set
            {
                // Switching presence on while absent stores the empty-string default, so tag 9 is
                // then written as an empty string.
                if (value && _url == null)
                    _url = url;
                else if (!value && _url != null)
                    _url = null;
            }
        }
        /// <summary>
        /// Decides by name convention whether protobuf-net emits tag 9.
        /// </summary>
        private bool ShouldSerializeurl()
        {
            return urlSpecified;
        }

        private void Reseturl()
        {
            urlSpecified = false;
        }
        /// <summary>
        /// The position
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"position", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint position
        {
            // Tag 10 here, versus 11 in the ttx panel message; reads 0 when absent and encodes as
            // a varint, so small positions stay short on the wire.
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
        [ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"user_uuid", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            // Like client_id, the array is returned as stored and a null value cannot be made
            // present through user_uuidSpecified.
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
        [ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"client_ip", DataFormat = ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            // Null is the absent state and the declared default; assigning null still raises
            // PropertyChanged.
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged("client_ip"); }
        }
        #endregion
    }
}
