/*
 * Declares three protobuf-net message contracts that carry device event data. Each class only
 * stores values, raises change notifications and keeps unknown fields. Scalar values sit in
 * nullable backing fields, so a field never set stays absent on the wire instead of being written
 * as zero. Reference-typed values use null for absence. Every property setter stores the value and
 * then raises PropertyChanged. The classes share no state and need no particular call order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.Events
{
  /// <summary>
  /// The contract name sets the message name protobuf-net uses. The numeric tags on the members,
  /// not their declaration order, decide the wire layout, so changing a tag changes the format.
  /// </summary>
  [Serializable, ProtoContract(Name = @"EventDeviceFacetStart")]
  public class EventDeviceFacetStart : IExtensible, INotifyPropertyChanged
  {
    public EventDeviceFacetStart() { }

    private Gid _device_gid;
    /// <summary>
    /// Reference-typed member: null means absent, so it has no Specified flag. DefaultValue(null)
    /// records that default for reflection-based tools.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    /// <summary>
    /// Null means never set or cleared. The getter hides this by returning 0, so only
    /// object_idSpecified tells an unset id from an id of 0.
    /// </summary>
    private uint? _object_id;
    [ProtoMember(2, IsRequired = false, Name = @"object_id", DataFormat = DataFormat.TwosComplement)]
    public uint object_id
    {
      get { return _object_id ?? default; }
      // Any assignment, including 0, makes the field present and raises PropertyChanged.
      set { _object_id = value; OnPropertyChanged("object_id"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool object_idSpecified
    {
      get { return _object_id != null; }
      set
      {
        // Acts only when the requested state differs from the current one. Example: with the field
        // unset, setting true stores the getter's 0, so an id of 0 gets written. With the field at
        // 42, setting false clears it to null. Neither path raises PropertyChanged.
        if (value == (_object_id == null))
          _object_id = value ? object_id : (uint?)null;
      }
    }
    /// <summary>
    /// ShouldSerialize and Reset follow the naming pattern that protobuf-net looks up by
    /// reflection, which is why they can stay private.
    /// </summary>
    private bool ShouldSerializeobject_id() { return object_idSpecified; }
    private void Resetobject_id() => object_idSpecified = false;

    private long? _start_time;
    /// <summary>
    /// With TwosComplement, a negative time is encoded as a ten-byte varint.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = @"start_time", DataFormat = DataFormat.TwosComplement)]
    public long start_time
    {
      get { return _start_time ?? default; }
      set { _start_time = value; OnPropertyChanged("start_time"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool start_timeSpecified
    {
      get { return _start_time != null; }
      set
      {
        if (value == (_start_time == null))
          _start_time = value ? start_time : (long?)null;
      }
    }
    private bool ShouldSerializestart_time() { return start_timeSpecified; }
    private void Resetstart_time() => start_timeSpecified = false;

    private long? _snapshot_time;
    [ProtoMember(4, IsRequired = false, Name = @"snapshot_time", DataFormat = DataFormat.TwosComplement)]
    public long snapshot_time
    {
      get { return _snapshot_time ?? default; }
      set { _snapshot_time = value; OnPropertyChanged("snapshot_time"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool snapshot_timeSpecified
    {
      get { return _snapshot_time != null; }
      set
      {
        // Once presence is cleared, the getter returns 0, so a cleared time reads the same as a
        // time of 0 unless this flag is checked.
        if (value == (_snapshot_time == null))
          _snapshot_time = value ? snapshot_time : (long?)null;
      }
    }
    private bool ShouldSerializesnapshot_time() { return snapshot_timeSpecified; }
    private void Resetsnapshot_time() => snapshot_timeSpecified = false;

    private Eagle.RectF _snapshot_roi;
    /// <summary>
    /// snapshot_roi and quad_snapshot_roi are separate optional members; nothing here requires
    /// either, both or neither to be set.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name = @"snapshot_roi", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Eagle.RectF snapshot_roi
    {
      get { return _snapshot_roi; }
      set { _snapshot_roi = value; OnPropertyChanged("snapshot_roi"); }
    }

    private Media.FacetTag _facet_tag;
    /// <summary>
    /// This is tag 6 here and tag 3 in the stop message: tags are local to each message, so
    /// matching names need not share numbers.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name = @"facet_tag", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Media.FacetTag facet_tag
    {
      get { return _facet_tag; }
      set { _facet_tag = value; OnPropertyChanged("facet_tag"); }
    }

    private Eagle.QuadF _quad_snapshot_roi;
    [ProtoMember(7, IsRequired = false, Name = @"quad_snapshot_roi", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Eagle.QuadF quad_snapshot_roi
    {
      get { return _quad_snapshot_roi; }
      set { _quad_snapshot_roi = value; OnPropertyChanged("quad_snapshot_roi"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raises the event only when at least one subscriber is attached; with none, a setter just
    /// stores its value.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Holds wire fields this contract does not declare, so a read-then-write round trip keeps
    /// them. It is created lazily, only when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [Serializable, ProtoContract(Name = @"EventDeviceFacetStop")]
  public class EventDeviceFacetStop : IExtensible, INotifyPropertyChanged
  {
    public EventDeviceFacetStop() { }

    private Gid _device_gid;
    [ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    private long? _stop_time;
    [ProtoMember(2, IsRequired = false, Name = @"stop_time", DataFormat = DataFormat.TwosComplement)]
    public long stop_time
    {
      get { return _stop_time ?? default; }
      set { _stop_time = value; OnPropertyChanged("stop_time"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool stop_timeSpecified
    {
      get { return _stop_time != null; }
      set
      {
        // Presence changes only on a real switch, as in the start message. Enabling it while unset
        // gives a stop_time of 0.
        if (value == (_stop_time == null))
          _stop_time = value ? stop_time : (long?)null;
      }
    }
    private bool ShouldSerializestop_time() { return stop_timeSpecified; }
    private void Resetstop_time() => stop_timeSpecified = false;

    private Media.FacetTag _facet_tag;
    [ProtoMember(3, IsRequired = false, Name = @"facet_tag", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Media.FacetTag facet_tag
    {
      get { return _facet_tag; }
      set { _facet_tag = value; OnPropertyChanged("facet_tag"); }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [Serializable, ProtoContract(Name = @"EventDeviceObjectDescription")]
  public class EventDeviceObjectDescription : IExtensible, INotifyPropertyChanged
  {
    public EventDeviceObjectDescription() { }

    private Gid _device_gid;
    [ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Gid device_gid
    {
      get { return _device_gid; }
      set { _device_gid = value; OnPropertyChanged("device_gid"); }
    }

    private long? _start_time;
    [ProtoMember(2, IsRequired = false, Name = @"start_time", DataFormat = DataFormat.TwosComplement)]
    public long start_time
    {
      get { return _start_time ?? default; }
      set { _start_time = value; OnPropertyChanged("start_time"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool start_timeSpecified
    {
      get { return _start_time != null; }
      set
      {
        if (value == (_start_time == null))
          _start_time = value ? start_time : (long?)null;
      }
    }
    private bool ShouldSerializestart_time() { return start_timeSpecified; }
    private void Resetstart_time() => start_timeSpecified = false;

    private long? _end_time;
    [ProtoMember(3, IsRequired = false, Name = @"end_time", DataFormat = DataFormat.TwosComplement)]
    public long end_time
    {
      get { return _end_time ?? default; }
      set { _end_time = value; OnPropertyChanged("end_time"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool end_timeSpecified
    {
      get { return _end_time != null; }
      set
      {
        // end_time and start_time are independent optional values; nothing checks their order.
        if (value == (_end_time == null))
          _end_time = value ? end_time : (long?)null;
      }
    }
    private bool ShouldSerializeend_time() { return end_timeSpecified; }
    private void Resetend_time() => end_timeSpecified = false;

    private uint? _object_id;
    [ProtoMember(4, IsRequired = false, Name = @"object_id", DataFormat = DataFormat.TwosComplement)]
    public uint object_id
    {
      get { return _object_id ?? default; }
      set { _object_id = value; OnPropertyChanged("object_id"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool object_idSpecified
    {
      get { return _object_id != null; }
      set
      {
        if (value == (_object_id == null))
          _object_id = value ? object_id : (uint?)null;
      }
    }
    private bool ShouldSerializeobject_id() { return object_idSpecified; }
    private void Resetobject_id() => object_idSpecified = false;

    /// <summary>
    /// Repeated field: the list is created once and never replaced, so callers add to it rather
    /// than assign it. protobuf-net appends decoded items into it, an empty list writes nothing,
    /// and list changes raise no PropertyChanged.
    /// </summary>
    private readonly List<Analytics.Label> _present_labels = new List<Analytics.Label>();
    [ProtoMember(5, Name = @"present_labels", DataFormat = DataFormat.Default)]
    public List<Analytics.Label> present_labels
    {
      get { return _present_labels; }
    }

    /// <summary>
    /// Same rules as present_labels; nothing stops one label from appearing in both lists.
    /// </summary>
    private readonly List<Analytics.Label> _absent_labels = new List<Analytics.Label>();
    [ProtoMember(6, Name = @"absent_labels", DataFormat = DataFormat.Default)]
    public List<Analytics.Label> absent_labels
    {
      get { return _absent_labels; }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
        this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
