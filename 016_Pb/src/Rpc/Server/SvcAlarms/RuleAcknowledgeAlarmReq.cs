/*
 * Message naming an alarm by its alarm_id bytes (tag 1) and carrying an Event object from
 * Pb.CmnSys.Events (tag 2). alarm_id has null-based presence helpers. @event has none and relies
 * on its null default, which protobuf-net leaves unwritten. Both setters raise PropertyChanged.
 */
namespace Pb.Rpc.Server.SvcAlarms
{
  using global::System;
  using global::System.ComponentModel;
  using global::System.Xml.Serialization;
  using global::ProtoBuf;

  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RuleAcknowledgeAlarmReq")]
  public class RuleAcknowledgeAlarmReq : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private byte[] _alarm_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"alarm_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] alarm_id
    {
      get { return _alarm_id ?? (_alarm_id = default(byte[])); }
      set { _alarm_id = value; this.OnPropertyChanged(nameof(alarm_id)); }
    }
    // <summary>Gets or sets whether the "alarm_id" property value is explicitly specified [default: false]</summary>
    [XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool alarm_idSpecified { get { return _alarm_id != null; } set { if(value == (_alarm_id==null)) _alarm_id = value ? alarm_id : (byte[])null; } }
    /// <summary>
    /// Returns false while alarm_id is null, so tag 1 is skipped on write; an empty array still
    /// counts as present.
    /// </summary>
    private bool ShouldSerializealarm_id() { return alarm_idSpecified; }
    private void Resetalarm_id() { alarm_idSpecified = false; }

    private global::Pb.CmnSys.Events.Event _event;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"event", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Events.Event @event
    {
      get { return _event; }
      set { _event = value; this.OnPropertyChanged(nameof(@event)); }
    }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        var handler = this.PropertyChanged;
        if (handler != null)
        {
            handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
    /// <summary>
    /// Unknown fields from the wire are stored here and written back when this message is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
}
