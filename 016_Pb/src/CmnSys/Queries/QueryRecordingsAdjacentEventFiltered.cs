/*
 * Describes a search from one point in time toward an adjacent recording event on a single device,
 * as a protobuf-net message. It carries an optional search time, a device Gid, a QueryDir, an
 * UnusualFilter and a results cap. Scalars keep presence in nullable fields, so absent ones read
 * as a fallback (0, or QUERY_DIR_NEXT for the direction) and are not serialized. Reference fields
 * are absent while null. Unknown fields are kept in the extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

using Pb.CmnSys.Timeline;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Queries
{
  [Serializable, ProtoContract(Name = @"QueryRecordingsAdjacentEventFiltered")]
  public class QueryRecordingsAdjacentEventFiltered : IExtensible, INotifyPropertyChanged
  {
    private ulong? _search_time;
    /// <summary>
    /// Written as fixed64, eight bytes regardless of value.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"search_time", DataFormat = DataFormat.FixedSize)]
    public ulong search_time
    {
      get => _search_time ?? default(ulong);
      set
      {
        _search_time = value;
        OnPropertyChanged("search_time");
      }
    }
    [XmlIgnore, Browsable(false)]
    public bool search_timeSpecified
    {
      get => _search_time != null;
      set
      {
        // Marking an unset search time as specified stores 0 so it is sent. Clearing it drops the
        // value.
        if (value == (_search_time == null)) _search_time = value ? this.search_time : (ulong?)null;
      }
    }
    private bool ShouldSerializesearch_time() => search_timeSpecified;
    private void Resetsearch_time() => search_timeSpecified = false;

    /// <summary>
    /// A single device, unlike the lists of Gids in the range queries. It is not serialized while
    /// null.
    /// </summary>
    private Pb.CmnSys.Gid _device_gid = null;
    [ProtoMember(2, IsRequired = false, Name = @"device_gid", DataFormat = DataFormat.Default)]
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

    private QueryDir? _query_dir;
    [ProtoMember(3, IsRequired = false, Name = @"query_dir", DataFormat = DataFormat.TwosComplement)]
    public QueryDir query_dir
    {
      // The fallback for an absent direction is QUERY_DIR_NEXT, so check query_dirSpecified to
      // tell unset from an explicit value.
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
        // Turning presence on while null stores QUERY_DIR_NEXT. Turning it off discards the value.
        if (value == (_query_dir == null)) _query_dir = value ? this.query_dir : (QueryDir?)null;
      }
    }
    private bool ShouldSerializequery_dir() => query_dirSpecified;
    private void Resetquery_dir() => query_dirSpecified = false;

    private UnusualFilter _filter = null;
    [ProtoMember(4, IsRequired = false, Name = @"filter", DataFormat = DataFormat.Default)]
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

    private uint? _results_cap;
    /// <summary>
    /// Encoded as a plain varint.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name = @"results_cap", DataFormat = DataFormat.TwosComplement)]
    public uint results_cap
    {
      // An absent cap reads as 0, the same as an explicit 0. Only results_capSpecified tells them
      // apart.
      get => _results_cap ?? default(uint);
      set
      {
        _results_cap = value;
        OnPropertyChanged("results_cap");
      }
    }
    [XmlIgnore, Browsable(false)]
    public bool results_capSpecified
    {
      get => _results_cap != null;
      set
      {
        // Marking an unset cap as specified stores and sends 0, and clearing it drops the value.
        if (value == (_results_cap == null)) _results_cap = value ? this.results_cap : (uint?)null;
      }
    }
    private bool ShouldSerializeresults_cap() => results_capSpecified;
    private void Resetresults_cap() => results_capSpecified = false;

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
