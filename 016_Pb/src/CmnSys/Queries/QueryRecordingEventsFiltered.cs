/*
 * Describes a filtered query over recording events as a protobuf-net message: an optional time
 * range, device Gids, an optional QueryDir and an optional UnusualFilter. Optional scalars keep
 * presence in nullable fields, and their getters return a fallback when the field is absent. The
 * filter is a nested message that is absent while null. Each setter raises PropertyChanged, even
 * when the value is unchanged.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

using Pb.CmnSys.Timeline;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Queries
{
  [Serializable, ProtoContract(Name = @"QueryRecordingEventsFiltered")]
  public class QueryRecordingEventsFiltered : IExtensible, INotifyPropertyChanged
  {
    private ulong? _start_time;
    /// <summary>
    /// Sent as fixed64, always eight bytes.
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
        // Marking an unset start time as specified stores 0 so it is sent, and clearing it drops
        // the value. Nothing happens if presence already matches.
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
        if (value == (_end_time == null)) _end_time = value ? this.end_time : (ulong?)null;
      }
    }
    private bool ShouldSerializeend_time() => end_timeSpecified;
    private void Resetend_time() => end_timeSpecified = false;

    /// <summary>
    /// Readonly list filled in place. protobuf-net appends decoded Gids to it.
    /// </summary>
    private readonly List<Pb.CmnSys.Gid> _device_gids = new List<Pb.CmnSys.Gid>();
    [ProtoMember(3, Name = @"device_gids", DataFormat = DataFormat.Default)]
    public List<Pb.CmnSys.Gid> device_gids => _device_gids;

    private QueryDir? _query_dir;
    [ProtoMember(4, IsRequired = false, Name = @"query_dir", DataFormat = DataFormat.TwosComplement)]
    public QueryDir query_dir
    {
      // An absent direction reads as QUERY_DIR_NEXT rather than the enum's zero value, so code
      // that reads the getter cannot tell unset from an explicit QUERY_DIR_NEXT. Use
      // query_dirSpecified for that.
      get => _query_dir ?? QueryDir.QUERY_DIR_NEXT;
      set
      {
        _query_dir = value;
        OnPropertyChanged("query_dir");
      }
    }
    [XmlIgnore, Browsable(false)]
    public bool query_dirSpecified
    {
      get => _query_dir != null;
      set
      {
        // Marking an unset direction as specified stores QUERY_DIR_NEXT, the getter's fallback, so
        // that value gets written.
        if (value == (_query_dir == null)) _query_dir = value ? this.query_dir : (QueryDir?)null;
      }
    }
    private bool ShouldSerializequery_dir() => query_dirSpecified;
    private void Resetquery_dir() => query_dirSpecified = false;

    private UnusualFilter _filter = null;
    /// <summary>
    /// A null filter is simply left off the wire. There is no Specified flag for it.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name = @"filter", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public UnusualFilter filter
    {
      get => _filter;
      set
      {
        _filter = value;
        OnPropertyChanged("filter");
      }
    }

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
