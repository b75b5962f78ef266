/*
 * Describes a request for recording events as a protobuf-net message: an optional start and end
 * time, a list of device Gids and a list of EventType values. Each time keeps presence in a
 * nullable backing field, so it reads as 0 when absent and is only serialized after it is set or
 * marked specified. The lists are readonly and filled in place. Unknown fields are kept in the
 * extension object so they survive a round trip.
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
  [Serializable, ProtoContract(Name = @"QueryRecordingEvents")]
  public class QueryRecordingEvents : IExtensible, INotifyPropertyChanged
  {
    private ulong? _start_time;
    /// <summary>
    /// FixedSize writes the value as fixed64, eight bytes for any value, so this format and field
    /// number must match on both ends.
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
        // Only a change of presence does anything: marking an unset start time as specified stores
        // 0 so it is sent, and clearing it discards any earlier value.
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
        // Same presence rule as the start time: turning it on while null stores 0, and turning it
        // off forgets the value.
        if (value == (_end_time == null)) _end_time = value ? this.end_time : (ulong?)null;
      }
    }
    private bool ShouldSerializeend_time() => end_timeSpecified;
    private void Resetend_time() => end_timeSpecified = false;

    /// <summary>
    /// Order and duplicates are kept as added. An empty list writes nothing for field 3.
    /// </summary>
    private readonly List<Pb.CmnSys.Gid> _device_gids = new List<Pb.CmnSys.Gid>();
    [ProtoMember(3, Name = @"device_gids", DataFormat = DataFormat.Default)]
    public List<Pb.CmnSys.Gid> device_gids => _device_gids;

    private readonly List<EventType> _event_types = new List<EventType>();
    /// <summary>
    /// TwosComplement writes each enum entry as a plain varint.
    /// </summary>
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
