/*
 * Defines protobuf-net messages for a list of user-defined event entries, each with an optional
 * numeric id, an optional name and an optional enabled flag. Entries follow the usual presence
 * rules: nullable backing fields mark absence, getters return 0, an empty string or false in their
 * place, and the Specified and ShouldSerialize members let protobuf-net skip unset fields. The
 * container message holds the entries as repeated field 1, in a list created together with the
 * object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Dev.UserDefinedArbitraryEvent
{
  /// <summary>
  /// An entry with only its name set serializes just field 2; after reading it back, id is 0 and
  /// enabled is false, with both their Specified flags false.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserDefinedArbitraryEventConfig")]
  public class UserDefinedArbitraryEventConfig : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private uint? _id = default(uint?);
    private string _user_defined_ralvibex_event_name = default(string);
    private bool? _enabled = default(bool?);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id
    {
      // An explicitly stored id of 0 is written, while an absent id reads as the same 0 but is
      // skipped; idSpecified separates the two.
      get { return _id ?? default(uint); }
      set { _id = value;
        OnPropertyChanged("id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool idSpecified
    {
      get { return this._id != null; }
      set { if (value == (this._id == null)) this._id = value ? this.id : default(uint?); }
    }
    private bool ShouldSerializeid() { return idSpecified; }
    private void Resetid() { idSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_defined_ralvibex_event_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_defined_ralvibex_event_name
    {
      get { return _user_defined_ralvibex_event_name ?? ""; }
      set { _user_defined_ralvibex_event_name = value;
        OnPropertyChanged("user_defined_ralvibex_event_name"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool user_defined_ralvibex_event_nameSpecified
    {
      get { return this._user_defined_ralvibex_event_name != null; }
      set { if (value == (this._user_defined_ralvibex_event_name == null)) this._user_defined_ralvibex_event_name = value ? this.user_defined_ralvibex_event_name : default(string); }
    }
    private bool ShouldSerializeuser_defined_ralvibex_event_name() { return user_defined_ralvibex_event_nameSpecified; }
    private void Resetuser_defined_ralvibex_event_name() { user_defined_ralvibex_event_nameSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"enabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool enabled
    {
      get { return _enabled ?? default(bool); }
      set { _enabled = value;
        OnPropertyChanged("enabled"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [Browsable(false)]
    public bool enabledSpecified
    {
      get { return this._enabled != null; }
      // Turning enabledSpecified on for an absent flag stores false, so the entry then serializes
      // an explicit disabled state.
      set { if (value == (this._enabled == null)) this._enabled = value ? this.enabled : default(bool?); }
    }
    private bool ShouldSerializeenabled() { return enabledSpecified; }
    private void Resetenabled() { enabledSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserDefinedArbitraryEventConfigs")]
  public class UserDefinedArbitraryEventConfigs : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// The list has no setter, so it is never null and cannot be replaced. protobuf-net adds
    /// decoded entries to this existing list in wire order, and adding or removing entries here
    /// raises no PropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"user_defined_arbitrary_events", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.Dev.UserDefinedArbitraryEvent.UserDefinedArbitraryEventConfig> user_defined_arbitrary_events { get; } = new global::System.Collections.Generic.List<Pb.Dev.UserDefinedArbitraryEvent.UserDefinedArbitraryEventConfig>();

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      if (PropertyChanged != null) {
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    /// <summary>
    /// Keeps unknown fields of a decoded container, meaning any field number other than 1, so they
    /// are written back on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
