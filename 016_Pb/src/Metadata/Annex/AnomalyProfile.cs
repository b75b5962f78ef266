/*
 * Describes one anomaly as a protobuf-net message. Fields 1 to 10 hold scalars: an identifier, a
 * type, several rareness values, a size, and first-seen and last-seen times in milliseconds. Field
 * 11 is a repeated list of Shape. Each scalar sits in a nullable backing field, so "never set"
 * differs from "set to zero". The public property reads 0 when a field is unset, and the matching
 * Specified property reports whether it is present. ShouldSerialize and Reset expose the same flag
 * under the names serializers look for. Every value setter raises PropertyChanged; changing a
 * Specified flag does not.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Metadata.Annex {
  [global::System.Serializable, ProtoContract(Name=@"AnomalyProfile")]
  public class AnomalyProfile : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Null until assigned, but the getter returns 0 in that case. Callers must read idSpecified to
    /// tell an absent id from an id of 0.
    /// </summary>
    private ulong? _id = default(ulong?);
    /// <summary>
    /// TwosComplement writes the value as a plain varint, so small ids take few bytes. Changing the
    /// field number or the format stops existing encoded data from being read back.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public ulong id
    {
      get { return _id ?? default(ulong); }
      set { _id = value; this.OnPropertyChanged("id"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      // Acts only when the requested state differs from the current one. With _id null, setting
      // true stores this.id, which is 0, so the field becomes present with value 0. With _id = 7,
      // setting true changes nothing and setting false clears it back to null.
      set { if (value == (_id == null))_id = value ? this.id : (ulong?)null; }
    }
    /// <summary>
    /// Found by its name, so it must match the property name exactly. It makes an unset id be
    /// skipped when writing.
    /// </summary>
    private bool ShouldSerializeid() { return idSpecified; }
    /// <summary>
    /// Clears presence rather than writing 0, returning id to the unset state.
    /// </summary>
    private void Resetid() { idSpecified = false; }

    private uint? _anomaly_type = default(uint?);
    [ProtoMember(2, IsRequired = false, Name=@"anomaly_type", DataFormat = DataFormat.TwosComplement)]
    public uint anomaly_type
    {
      get { return _anomaly_type ?? default(uint); }
      set { _anomaly_type = value; this.OnPropertyChanged("anomaly_type"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool anomaly_typeSpecified
    {
      get { return _anomaly_type != null; }
      set { if (value == (_anomaly_type == null))_anomaly_type = value ? this.anomaly_type : (uint?)null; }
    }
    private bool ShouldSerializeanomaly_type() { return anomaly_typeSpecified; }
    private void Resetanomaly_type() { anomaly_typeSpecified = false; }

    private uint? _rareness = default(uint?);
    /// <summary>
    /// Encoded as a varint like id. Fields 7 to 10 hold their rareness values as fixed-size
    /// instead, so the two groups use different wire types.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"rareness", DataFormat = DataFormat.TwosComplement)]
    public uint rareness
    {
      get { return _rareness ?? default(uint); }
      set { _rareness = value; this.OnPropertyChanged("rareness"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool rarenessSpecified
    {
      get { return _rareness != null; }
      set { if (value == (_rareness == null))_rareness = value ? this.rareness : (uint?)null; }
    }
    private bool ShouldSerializerareness() { return rarenessSpecified; }
    private void Resetrareness() { rarenessSpecified = false; }

    private float? _size = default(float?);
    /// <summary>
    /// FixedSize for a float means four bytes on the wire; an unset size reads as 0.0f.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"size", DataFormat = DataFormat.FixedSize)]
    public float size
    {
      get { return _size ?? default(float); }
      set { _size = value; this.OnPropertyChanged("size"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool sizeSpecified
    {
      get { return _size != null; }
      set { if (value == (_size == null))_size = value ? this.size : (float?)null; }
    }
    private bool ShouldSerializesize() { return sizeSpecified; }
    private void Resetsize() { sizeSpecified = false; }

    private ulong? _time_first_seen_ms = default(ulong?);
    /// <summary>
    /// FixedSize makes each timestamp a fixed eight-byte field whatever its value, so a count such
    /// as 1000 still costs eight bytes.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name=@"time_first_seen_ms", DataFormat = DataFormat.FixedSize)]
    public ulong time_first_seen_ms
    {
      get { return _time_first_seen_ms ?? default(ulong); }
      set { _time_first_seen_ms = value; this.OnPropertyChanged("time_first_seen_ms"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool time_first_seen_msSpecified
    {
      get { return _time_first_seen_ms != null; }
      set { if (value == (_time_first_seen_ms == null))_time_first_seen_ms = value ? this.time_first_seen_ms : (ulong?)null; }
    }
    private bool ShouldSerializetime_first_seen_ms() { return time_first_seen_msSpecified; }
    private void Resettime_first_seen_ms() { time_first_seen_msSpecified = false; }

    /// <summary>
    /// Nothing here ties time_last_seen_ms to time_first_seen_ms. Each is set, read and checked for
    /// presence on its own.
    /// </summary>
    private ulong? _time_last_seen_ms = default(ulong?);
    [ProtoMember(6, IsRequired = false, Name=@"time_last_seen_ms", DataFormat = DataFormat.FixedSize)]
    public ulong time_last_seen_ms
    {
      get { return _time_last_seen_ms ?? default(ulong); }
      set { _time_last_seen_ms = value; this.OnPropertyChanged("time_last_seen_ms"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool time_last_seen_msSpecified
    {
      get { return _time_last_seen_ms != null; }
      set { if (value == (_time_last_seen_ms == null))_time_last_seen_ms = value ? this.time_last_seen_ms : (ulong?)null; }
    }
    private bool ShouldSerializetime_last_seen_ms() { return time_last_seen_msSpecified; }
    private void Resettime_last_seen_ms() { time_last_seen_msSpecified = false; }

    private uint? _speed_rareness = default(uint?);
    /// <summary>
    /// Written as a four-byte fixed32. A reader must use the same format for field 7, or the value
    /// will not decode.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name=@"speed_rareness", DataFormat = DataFormat.FixedSize)]
    public uint speed_rareness
    {
      get { return _speed_rareness ?? default(uint); }
      set { _speed_rareness = value; this.OnPropertyChanged("speed_rareness"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool speed_rarenessSpecified
    {
      get { return _speed_rareness != null; }
      set { if (value == (_speed_rareness == null))_speed_rareness = value ? this.speed_rareness : (uint?)null; }
    }
    private bool ShouldSerializespeed_rareness() { return speed_rarenessSpecified; }
    private void Resetspeed_rareness() { speed_rarenessSpecified = false; }

    private uint? _direction_rareness = default(uint?);
    [ProtoMember(8, IsRequired = false, Name=@"direction_rareness", DataFormat = DataFormat.FixedSize)]
    public uint direction_rareness
    {
      get { return _direction_rareness ?? default(uint); }
      set { _direction_rareness = value; this.OnPropertyChanged("direction_rareness"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool direction_rarenessSpecified
    {
      get { return _direction_rareness != null; }
      set { if (value == (_direction_rareness == null))_direction_rareness = value ? this.direction_rareness : (uint?)null; }
    }
    private bool ShouldSerializedirection_rareness() { return direction_rarenessSpecified; }
    private void Resetdirection_rareness() { direction_rarenessSpecified = false; }

    private uint? _presence_rareness = default(uint?);
    [ProtoMember(9, IsRequired = false, Name=@"presence_rareness", DataFormat = DataFormat.FixedSize)]
    public uint presence_rareness
    {
      get { return _presence_rareness ?? default(uint); }
      set { _presence_rareness = value; this.OnPropertyChanged("presence_rareness"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool presence_rarenessSpecified
    {
      get { return _presence_rareness != null; }
      set { if (value == (_presence_rareness == null))_presence_rareness = value ? this.presence_rareness : (uint?)null; }
    }
    private bool ShouldSerializepresence_rareness() { return presence_rarenessSpecified; }
    private void Resetpresence_rareness() { presence_rarenessSpecified = false; }

    private uint? _absence_rareness = default(uint?);
    [ProtoMember(10, IsRequired = false, Name=@"absence_rareness", DataFormat = DataFormat.FixedSize)]
    public uint absence_rareness
    {
      get { return _absence_rareness ?? default(uint); }
      set { _absence_rareness = value; this.OnPropertyChanged("absence_rareness"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool absence_rarenessSpecified
    {
      get { return _absence_rareness != null; }
      set { if (value == (_absence_rareness == null))_absence_rareness = value ? this.absence_rareness : (uint?)null; }
    }
    private bool ShouldSerializeabsence_rareness() { return absence_rarenessSpecified; }
    private void Resetabsence_rareness() { absence_rarenessSpecified = false; }

    /// <summary>
    /// Repeated field 11. The list always exists and items keep their order through encoding. An
    /// empty list writes nothing, so there is no presence flag.
    /// </summary>
    private readonly List<Shape> _bounding_shape_history = new List<Shape>();
    [ProtoMember(11, Name=@"bounding_shape_history", DataFormat = DataFormat.Default)]
    public List<Shape> bounding_shape_history
    {
      get { return _bounding_shape_history; }
    }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Each scalar setter passes its own property name, so handlers can tell which field changed.
      if(PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // Unrecognised wire fields are stored here, created on demand, and written back on the next
      // serialize.
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
