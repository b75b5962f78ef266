/*
 * Holds one protobuf-net message with three optional fields: an unsigned event type, a signed
 * 64-bit timestamp and a nested Gid. Every property setter raises PropertyChanged. The two numbers
 * are kept in nullable backing fields so the serializer can tell an unset field from a zero. Each
 * Specified flag, ShouldSerialize method and Reset method reads or clears that same null state.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Rules {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventStateDesc")]
  public class EventStateDesc : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint event_type
    {
      // An unset field reads back as 0, so a caller that must tell 0 from absent checks
      // event_typeSpecified instead.
      get {return _event_type ?? default(uint);}
      set
      {
        _event_type = value;
        OnPropertyChanged(nameof(event_type));
      }        
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool event_typeSpecified
    {
      get { return _event_type != null; }
      // This acts only when the flag differs from the current state. Setting true on an unset
      // field stores the default 0; setting false on a set field nulls it. Neither branch raises
      // PropertyChanged.
      set { if (value == (_event_type == null)) _event_type = value ? this.event_type : (uint?)null; }
    }
    private bool ShouldSerializeevent_type() { return event_typeSpecified; }
    private void Resetevent_type() { event_typeSpecified = false; }

    private uint? _event_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp
    {
      // With TwosComplement, a negative timestamp such as -1 goes on the wire as a ten-byte
      // varint, while small positive values take one or two bytes.
      get {return _timestamp ?? default(long);}
      set
      {
        _timestamp = value;
        OnPropertyChanged(nameof(timestamp));
      }        
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timestampSpecified
    {
      get { return _timestamp != null; }
      set { if (value == (_timestamp == null)) _timestamp = value ? this.timestamp : (long?)null; }
    }
    private bool ShouldSerializetimestamp() { return timestampSpecified; }
    private void Resettimestamp() { timestampSpecified = false; }

    private long? _timestamp;
    private global::Pb.CmnSys.Gid _gid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Gid gid
    {
      get { return _gid; }
      set
      {
        _gid = value;
        OnPropertyChanged(nameof(gid));
      }
    }
    private global::ProtoBuf.IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
