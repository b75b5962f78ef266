/*
 * Describes a request for event descriptions over recordings of one device as a protobuf-net
 * message: an optional time range, a device Gid and a list of EventType values. The times keep
 * presence in nullable fields, reading as 0 when absent, and are written as fixed64 only when
 * present. The event type list is readonly and filled in place. Unknown fields survive a round
 * trip through the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

using Pb.CmnSys.Events;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Queries
{
  [Serializable, ProtoContract(Name = @"QueryRecordingsEventDescs")]
  public class QueryRecordingsEventDescs : IExtensible, INotifyPropertyChanged
  {
    private ulong? _start_time;
    /// <summary>
    /// FixedSize means fixed64, always eight bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"start_time", DataFormat = DataFormat.FixedSize)]
    public ulong start_time
    {
      get => _start_time ?? default(ulong);
      set
      {
        _start_time = value;
        OnPropertyChanged("start_time");
      }
    }
    [XmlIgnore, Browsable(false)]
    public bool start_timeSpecified
    {
      get => _start_time != null;
      set
      {
        // Marking an unset start time as specified stores 0 so it is sent. Clearing it discards
        // the value.
        if (value == (_start_time == null)) _start_time = value ? this.start_time : (ulong?)null;
      }
    }
    private bool ShouldSerializestart_time() => start_timeSpecified;
    private void Resetstart_time() => start_timeSpecified = false;

    private ulong? _end_time;
    [ProtoMember(2, IsRequired = false, Name = @"end_time", DataFormat = DataFormat.FixedSize)]
    public ulong end_time
    {
      get => _end_time ?? default(ulong);
      set
      {
        _end_time = value;
        OnPropertyChanged("end_time");
      }
    }
    [XmlIgnore, Browsable(false)]
    public bool end_timeSpecified
    {
      get => _end_time != null;
      set
      {
        // Same presence rule as the start time.
        if (value == (_end_time == null)) _end_time = value ? this.end_time : (ulong?)null;
      }
    }
    private bool ShouldSerializeend_time() => end_timeSpecified;
    private void Resetend_time() => end_timeSpecified = false;

    /// <summary>
    /// Not serialized while null.
    /// </summary>
    private Pb.CmnSys.Gid _device_gid = null;
    [ProtoMember(3, IsRequired = false, Name = @"device_gid", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Pb.CmnSys.Gid device_gid
    {
      get => _device_gid;
      set
      {
        _device_gid = value;
        OnPropertyChanged("device_gid");
      }
    }

    /// <summary>
    /// Each entry is written as a plain varint. Order and duplicates are kept.
    /// </summary>
    private readonly List<EventType> _event_types = new List<EventType>();
    [ProtoMember(4, Name = @"event_types", DataFormat = DataFormat.TwosComplement)]
    public List<EventType> event_types => _event_types;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
