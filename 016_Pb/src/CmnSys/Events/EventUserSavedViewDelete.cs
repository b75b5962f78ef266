/*
 * Defines a protobuf-net message of nine optional fields, each raising a property-change
 * notification when set. It uses the same presence scheme as EventUserSavedViewArmedPanel:
 * nullable backing fields mark absence, getters substitute defaults, and Specified,
 * ShouldSerialize and Reset members expose and control presence. It lacks is_added and position,
 * so saved_view_gid through client_ip sit on tags 5 to 9 rather than 6 to 11. Tags are the wire
 * identity, so these numbers can't be aligned with the other class without breaking existing
 * readers. Unknown fields are kept in an extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

#pragma warning disable CS0169, CS1591, CS1573, CS8981
namespace Pb.CmnSys.Events
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserSavedViewDelete")]
    public class EventUserSavedViewDelete : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means user_id was not present; any assignment, 0 included, marks it present and
        /// causes it to be written.
        /// </summary>
        private uint? _user_id;
        /// <summary>
        /// Encoded as a four-byte fixed32 regardless of value, so tag 1 and FixedSize must stay as
        /// they are for the payload to decode elsewhere.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public uint user_id
        {
            get { return _user_id ?? default; }
            set { _user_id = value; OnPropertyChanged(nameof(user_id)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            // Acts only when the requested presence differs from the current one. Setting true
            // while absent stores the getter's default 0; setting false while present stores null.
            // The field is written directly, so no PropertyChanged is raised.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }
        /// <summary>
        /// Found by name through reflection by the serializer and by System.ComponentModel, which
        /// is why these private members matter despite having no callers here.
        /// </summary>
        private bool ShouldSerializeuser_id() => user_idSpecified;
        private void Resetuser_id() => user_idSpecified = false;

        private string _user_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            // Absent and empty names both read as ""; use user_nameSpecified to tell them apart.
            get { return _user_name ?? ""; }
            set { _user_name = value; OnPropertyChanged(nameof(user_name)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
        }
        private bool ShouldSerializeuser_name() => user_nameSpecified;
        private void Resetuser_name() => user_nameSpecified = false;

        private byte[] _client_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] client_id
        {
            // Returns the stored array reference, so an absent value comes back as null rather
            // than an empty array.
            get { return _client_id; }
            set { _client_id = value; OnPropertyChanged(nameof(client_id)); }
        }
        [XmlIgnore, Browsable(false)]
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
            set { _client_name = value; OnPropertyChanged(nameof(client_name)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool client_nameSpecified
        {
            get { return _client_name != null; }
            set { if (value == (_client_name == null)) _client_name = value ? this.client_name : (string)null; }
        }
        private bool ShouldSerializeclient_name() => client_nameSpecified;
        private void Resetclient_name() => client_nameSpecified = false;

        /// <summary>
        /// Presence is carried by null alone; DefaultValue(null) tells serializers to skip a null
        /// value.
        /// </summary>
        private Gid _saved_view_gid = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"saved_view_gid", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Gid saved_view_gid
        {
            get { return _saved_view_gid; }
            set { _saved_view_gid = value; OnPropertyChanged(nameof(saved_view_gid)); }
        }
        private string _saved_view_name;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"saved_view_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string saved_view_name
        {
            get { return _saved_view_name ?? ""; }
            set { _saved_view_name = value; OnPropertyChanged(nameof(saved_view_name)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool saved_view_nameSpecified
        {
            get { return _saved_view_name != null; }
            set { if (value == (_saved_view_name == null)) _saved_view_name = value ? this.saved_view_name : (string)null; }
        }
        private bool ShouldSerializesaved_view_name() => saved_view_nameSpecified;
        private void Resetsaved_view_name() => saved_view_nameSpecified = false;

        private Pb.CmnSys.SavedViews.Creator? _creator;
        /// <summary>
        /// TwosComplement writes the enum's underlying integer as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"creator", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.SavedViews.Creator creator
        {
            // CREATOR_UNKNOWN is returned when nothing was set, so only creatorSpecified separates
            // "not sent" from "sent as unknown".
            get { return _creator ?? Pb.CmnSys.SavedViews.Creator.CREATOR_UNKNOWN; }
            set { _creator = value; OnPropertyChanged(nameof(creator)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool creatorSpecified
        {
            get { return _creator != null; }
            set { if (value == (_creator == null)) _creator = value ? this.creator : (Pb.CmnSys.SavedViews.Creator?)null; }
        }
        private bool ShouldSerializecreator() => creatorSpecified;
        private void Resetcreator() => creatorSpecified = false;

        private byte[] _user_uuid;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_uuid
        {
            get { return _user_uuid; }
            set { _user_uuid = value; OnPropertyChanged(nameof(user_uuid)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            set { if (value == (_user_uuid == null)) _user_uuid = value ? this.user_uuid : (byte[])null; }
        }
        private bool ShouldSerializeuser_uuid() => user_uuidSpecified;
        private void Resetuser_uuid() => user_uuidSpecified = false;

        /// <summary>
        /// As with saved_view_gid, null means absent and there are no presence helper members.
        /// </summary>
        private Pb.Net.AddrIp _client_ip = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged(nameof(client_ip)); }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Fires for every public setter call, whether or not the value actually changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Keeps undeclared fields from the wire so that re-serializing this object doesn't drop
        /// them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passing createIfMissing false can yield null when nothing unknown has been stored.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}

#pragma warning restore CS0169, CS1591, CS1573, CS8981
