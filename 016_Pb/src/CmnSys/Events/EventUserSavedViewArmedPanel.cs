/*
 * Defines a protobuf-net message of eleven optional fields that the serializer reads and writes by
 * tag number, and raises property-change notifications for data binding. Each scalar, string,
 * byte-array and enum field keeps a nullable backing field. Null there means the field was absent
 * on the wire, while the public getter hands back a default. The matching Specified property and
 * the ShouldSerialize and Reset methods expose that presence and let callers control it. The two
 * class-typed fields, Gid and AddrIp, have no Specified pair and use null alone for absence.
 * Unknown fields read from the wire are kept in an extension object so they survive a round trip.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

#pragma warning disable CS0169, CS1591, CS1573, CS8981
namespace Pb.CmnSys.Events
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserSavedViewArmedPanel")]
    public class EventUserSavedViewArmedPanel : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null marks user_id as absent; any assignment, even of 0, makes it present, so a 0 that
        /// was sent on purpose stays distinct from one never sent.
        /// </summary>
        private uint? _user_id;
        /// <summary>
        /// FixedSize writes this uint as a four-byte fixed32 instead of a varint, so every value, 0
        /// included, costs four bytes; tag 1 and this format must match what other readers expect.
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
            // Changes presence only when the requested state differs from the current one.
            // Example: with _user_id null, setting true compares true == true, copies the getter's
            // default 0 into the field and makes it present. Setting true again compares true ==
            // false and does nothing. Setting false on a present value stores null. Because it
            // writes the field directly, no PropertyChanged is raised.
            set { if (value == (_user_id == null)) _user_id = value ? this.user_id : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net and System.ComponentModel find ShouldSerializeX and ResetX by name through
        /// reflection, so these private methods are used even though nothing here calls them;
        /// renaming them silently changes what gets written.
        /// </summary>
        private bool ShouldSerializeuser_id() => user_idSpecified;
        private void Resetuser_id() => user_idSpecified = false;

        private string _user_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_name
        {
            // An absent string reads as empty, so through the getter a missing name and an empty
            // one look the same; only user_nameSpecified tells them apart.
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
            // Unlike the string getters, this returns the stored reference as is, so an absent
            // byte array comes back as null, not as an empty array.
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

        private bool? _is_added;
        /// <summary>
        /// A stored false still counts as present and is written; only null leaves is_added off the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_added", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_added
        {
            get { return _is_added ?? default; }
            set { _is_added = value; OnPropertyChanged(nameof(is_added)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool is_addedSpecified
        {
            get { return _is_added != null; }
            set { if (value == (_is_added == null)) _is_added = value ? this.is_added : (bool?)null; }
        }
        private bool ShouldSerializeis_added() => is_addedSpecified;
        private void Resetis_added() => is_addedSpecified = false;

        /// <summary>
        /// No Specified pair here: null alone means absent, and DefaultValue(null) marks null as
        /// the value serializers may skip.
        /// </summary>
        private Gid _saved_view_gid = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"saved_view_gid", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Gid saved_view_gid
        {
            get { return _saved_view_gid; }
            set { _saved_view_gid = value; OnPropertyChanged(nameof(saved_view_gid)); }
        }
        private string _saved_view_name;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"saved_view_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"creator", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Pb.CmnSys.SavedViews.Creator creator
        {
            // An absent enum reads as CREATOR_UNKNOWN, so creatorSpecified is the only way to tell
            // it from an explicitly sent CREATOR_UNKNOWN.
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

        private uint? _position;
        /// <summary>
        /// TwosComplement sends position as a varint, so small values take fewer bytes than the
        /// fixed-width user_id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint position
        {
            get { return _position ?? default; }
            set { _position = value; OnPropertyChanged(nameof(position)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool positionSpecified
        {
            get { return _position != null; }
            set { if (value == (_position == null)) _position = value ? this.position : (uint?)null; }
        }
        private bool ShouldSerializeposition() => positionSpecified;
        private void Resetposition() => positionSpecified = false;

        private byte[] _user_uuid;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
        /// Like saved_view_gid, this relies on null for absence and has no Specified,
        /// ShouldSerialize or Reset members.
        /// </summary>
        private Pb.Net.AddrIp _client_ip = null;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value; OnPropertyChanged(nameof(client_ip)); }
        }
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by every public setter, even when the new value equals the old one. Handlers
        /// therefore can't assume that a notification means the value changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Holds fields read from the wire whose tags this class doesn't declare, so a read
        /// followed by a write keeps them; protobuf-net reaches it only through the explicit
        /// IExtensible method below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // With createIfMissing false this can return null when no unknown data has been
            // stored; with true it creates the store on first use.
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}

#pragma warning restore CS0169, CS1591, CS1573, CS8981
