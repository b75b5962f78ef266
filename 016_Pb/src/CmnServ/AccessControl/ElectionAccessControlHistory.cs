/*
 * Keeps an ordered list of election records as protobuf-net contracts. Each record carries a
 * change counter, the elected server's id bytes, a local flag and a snapshot of the local election
 * state. The outer message owns only the repeated field 1. Each ElectionInfo tracks presence of
 * its scalar fields in nullable backing fields, reports defaults (0, null, false) when they are
 * unset, and writes only the fields that were set. Both classes raise PropertyChanged from their
 * setters and keep unknown wire fields in an extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnServ.AccessControl
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElectionAccessControlHistory")]
  public class ElectionAccessControlHistory : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Readonly and exposed without a setter, so callers and the deserializer add to this same
    /// instance. Adding or removing entries raises no PropertyChanged, and an empty list writes
    /// nothing for field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ElectionAccessControlHistory.ElectionInfo> _history = new global::System.Collections.Generic.List<ElectionAccessControlHistory.ElectionInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"history", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ElectionAccessControlHistory.ElectionInfo> history
    {
      get { return _history; }
    }

    #region INotifyPropertyChanged Members
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElectionInfo")]
    public class ElectionInfo : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
    #region INotifyPropertyChanged Members
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
      private uint? _change_id;
      /// <summary>
      /// FixedSize makes change_id a fixed32, so it always takes four bytes on the wire: 1 and
      /// 4,000,000,000 cost the same.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"change_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint change_id
      {
        get { return _change_id ?? default(uint); }
        set { _change_id = value; OnPropertyChanged("change_id"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool change_idSpecified
      {
        get { return _change_id != null; }
        // Changes state only when asked to flip it. Setting true on an unset field stores 0, so
        // field 1 is then written as 0. Setting false returns the field to null.
        set { if (value == (_change_id == null)) _change_id = value ? change_id : (uint?)null; }
      }
      private bool ShouldSerializechange_id() { return change_idSpecified; }
      private void Resetchange_id() { change_idSpecified = false; }

      private byte[] _elected_server_id;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"elected_server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public byte[] elected_server_id
      {
        // An unset value reads as null rather than an empty array, since the coalesce has null on
        // both sides.
        get { return _elected_server_id ?? null; }
        set { _elected_server_id = value; OnPropertyChanged("elected_server_id"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool elected_server_idSpecified
      {
        get { return _elected_server_id != null; }
        // A byte array has no non-null default, so setting true while unset leaves the field null.
        // Presence comes only from assigning an array.
        set { if (value == (_elected_server_id == null)) _elected_server_id = value ? elected_server_id : null; }
      }
      private bool ShouldSerializeelected_server_id() { return elected_server_idSpecified; }
      private void Resetelected_server_id() { elected_server_idSpecified = false; }

      private bool? _is_local;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_local", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool is_local
      {
        // An unset flag reads false, the same as an explicit false; is_localSpecified tells them
        // apart.
        get { return _is_local ?? default(bool); }
        set { _is_local = value; OnPropertyChanged("is_local"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool is_localSpecified
      {
        get { return _is_local != null; }
        set { if (value == (_is_local == null)) _is_local = value ? is_local : (bool?)null; }
      }
      private bool ShouldSerializeis_local() { return is_localSpecified; }
      private void Resetis_local() { is_localSpecified = false; }

      /// <summary>
      /// Holds a State instance by reference; null means field 4 is absent, and when set the whole
      /// State is nested inside this entry.
      /// </summary>
      private ElectionAccessControlState.State _local_election_data;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"local_election_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public ElectionAccessControlState.State local_election_data
      {
        get { return _local_election_data; }
        set { _local_election_data = value; OnPropertyChanged("local_election_data"); }
      }

      /// <summary>
      /// Unknown fields read for this entry are kept here, separate from the outer message's
      /// extension object.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
}
