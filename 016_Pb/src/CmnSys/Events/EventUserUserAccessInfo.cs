/*
 * Holds one protobuf-net message recording a change to a user's access entry. It carries who made
 * it (user id, name, UUID, client id, client name and client IP), the kind of change, the entry
 * and subject each as a Gid plus a name, a privileges byte array, and a repeated list of audit
 * value-tracking entries. Scalar, enum, string and array fields use nullable backing storage with
 * Specified, ShouldSerialize and Reset members so absent values stay off the wire. The two Gid
 * fields and the client IP are nested messages left out when null. Setters raise PropertyChanged,
 * and unknown fields are kept in the extension object for round trips.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace Pb.CmnSys.Events
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventUserUserAccessInfo")]
  public class EventUserUserAccessInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null marks field 1 as absent; any assigned value, including 0, makes it present.
    /// </summary>
    private uint? _user_id;
    /// <summary>
    /// FixedSize writes the id as four bytes regardless of magnitude, matching the other event
    /// classes that use a uint user id.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public uint user_id
    {
      get { return _user_id ?? default(uint); }
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      // While the id is unset, setting true stores the getter's 0 and makes the field present;
      // while set, false removes it; in every other case nothing changes.
      set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
    }
    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

    private string _user_name;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      get { return _user_name ?? ""; }
      set { _user_name = value; OnPropertyChanged("user_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      set { if (value == (_user_name == null)) _user_name = value ? user_name : (string)null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }

    private byte[] _client_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"client_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] client_id
    {
      get { return _client_id ?? (null); }
      set { _client_id = value; OnPropertyChanged("client_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool client_idSpecified
    {
      get { return _client_id != null; }
      set { if (value == (_client_id == null)) _client_id = value ? client_id : (byte[])null; }
    }
    private bool ShouldSerializeclient_id() { return client_idSpecified; }
    private void Resetclient_id() { client_idSpecified = false; }

    private string _client_name;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"client_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string client_name
    {
      get { return _client_name ?? ""; }
      set { _client_name = value; OnPropertyChanged("client_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool client_nameSpecified
    {
      get { return _client_name != null; }
      set { if (value == (_client_name == null)) _client_name = value ? client_name : (string)null; }
    }
    private bool ShouldSerializeclient_name() { return client_nameSpecified; }
    private void Resetclient_name() { client_nameSpecified = false; }

    private byte[] _user_uuid;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"user_uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] user_uuid
    {
      get { return _user_uuid ?? (null); }
      set { _user_uuid = value; OnPropertyChanged("user_uuid"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool user_uuidSpecified
    {
      get { return _user_uuid != null; }
      set { if (value == (_user_uuid == null)) _user_uuid = value ? user_uuid : (byte[])null; }
    }
    private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
    private void Resetuser_uuid() { user_uuidSpecified = false; }

    /// <summary>
    /// Null means no change type was sent; the getter maps that to DB_CHANGE_TYPE_UNKNOWN.
    /// </summary>
    private DbChangeType? _change_type;
    /// <summary>
    /// TwosComplement writes the enum's underlying integer as a varint, so the numeric values of
    /// DbChangeType members form part of the wire contract.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DbChangeType change_type
    {
      // Example: a message without field 6 reads change_type as DB_CHANGE_TYPE_UNKNOWN with
      // change_typeSpecified false; explicitly setting DB_CHANGE_TYPE_UNKNOWN gives the same
      // reading but with the flag true, so the value is written.
      get { return _change_type ?? DbChangeType.DB_CHANGE_TYPE_UNKNOWN; }
      set { _change_type = value; OnPropertyChanged("change_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool change_typeSpecified
    {
      get { return _change_type != null; }
      // Setting true while unset stores DB_CHANGE_TYPE_UNKNOWN as an explicit value.
      set { if (value == (_change_type == null)) _change_type = value ? change_type : (DbChangeType?)null; }
    }
    private bool ShouldSerializechange_type() { return change_typeSpecified; }
    private void Resetchange_type() { change_typeSpecified = false; }

    /// <summary>
    /// The entry is identified by a nested Gid message; a null reference keeps field 7 out of the
    /// output and has no Specified flag.
    /// </summary>
    private Gid _entry_gid = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"entry_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid entry_gid
    {
      get { return _entry_gid; }
      set { _entry_gid = value; OnPropertyChanged("entry_gid"); }
    }

    private string _entry_name;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"entry_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string entry_name
    {
      // Absent entry names read as ""; use entry_nameSpecified to tell them from a name that is
      // really empty.
      get { return _entry_name ?? ""; }
      set { _entry_name = value; OnPropertyChanged("entry_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool entry_nameSpecified
    {
      get { return _entry_name != null; }
      set { if (value == (_entry_name == null)) _entry_name = value ? entry_name : (string)null; }
    }
    private bool ShouldSerializeentry_name() { return entry_nameSpecified; }
    private void Resetentry_name() { entry_nameSpecified = false; }

    /// <summary>
    /// Field 9 follows the same rule as entry_gid: present only when a Gid object is assigned.
    /// </summary>
    private Gid _subject_gid = null;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"subject_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid subject_gid
    {
      get { return _subject_gid; }
      set { _subject_gid = value; OnPropertyChanged("subject_gid"); }
    }

    private string _subject_name;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"subject_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string subject_name
    {
      // The subject name has the same "" default and presence flag as the entry name.
      get { return _subject_name ?? ""; }
      set { _subject_name = value; OnPropertyChanged("subject_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool subject_nameSpecified
    {
      get { return _subject_name != null; }
      set { if (value == (_subject_name == null)) _subject_name = value ? subject_name : (string)null; }
    }
    private bool ShouldSerializesubject_name() { return subject_nameSpecified; }
    private void Resetsubject_name() { subject_nameSpecified = false; }

    private byte[] _privileges;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"privileges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] privileges
    {
      // Privileges arrive as raw bytes and are returned as the stored array, or null when absent;
      // this class does not interpret them.
      get { return _privileges ?? (null); }
      set { _privileges = value; OnPropertyChanged("privileges"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool privilegesSpecified
    {
      get { return _privileges != null; }
      // Passing false discards the stored bytes so field 11 is no longer written.
      set { if (value == (_privileges == null)) _privileges = value ? privileges : (byte[])null; }
    }
    private bool ShouldSerializeprivileges() { return privilegesSpecified; }
    private void Resetprivileges() { privilegesSpecified = false; }

    /// <summary>
    /// Created with the object and never replaced, so callers can add entries right away and
    /// deserialisation appends into this same list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AuditValueTrackingEntry> _changed_values_list = new global::System.Collections.Generic.List<AuditValueTrackingEntry>();
    /// <summary>
    /// Entries are written in list order, each as a separate field-12 record; an empty list
    /// contributes nothing to the output.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(12, Name=@"changed_values_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AuditValueTrackingEntry> changed_values_list
    {
      get { return _changed_values_list; }
    }

    /// <summary>
    /// The client address comes last, as field 13, after the list; a null value is omitted.
    /// </summary>
    private global::Pb.Net.AddrIp _client_ip = null;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"client_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.Net.AddrIp client_ip
    {
      get { return _client_ip; }
      set { _client_ip = value; OnPropertyChanged("client_ip"); }
    }
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Notification reports only the property name; listeners must read the new value back from
      // the object.
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Kept as null until protobuf-net asks for it with createIfMissing true, then reused for all
    /// unknown fields of this instance.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
