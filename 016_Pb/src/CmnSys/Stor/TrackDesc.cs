/*
 * Describes a track as a protobuf message made of scalar fields, two media parameter objects and a
 * repeated list of nested Tier messages, where each Tier has its own parameters and three optional
 * numbers. Scalar fields use nullable backing values, so a field can be absent and still read as 0
 * or an empty string. Their Specified flags and ShouldSerialize/Reset pairs tell protobuf-net
 * whether to write them. Reference fields have no flag: null means absent. The tier list cannot be
 * replaced, only filled. TrackDesc and each Tier raise PropertyChanged from their own setters, and
 * each keeps its own store of unknown fields.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.Stor
{
  [Serializable(), ProtoContract(Name = @"TrackDesc")]
  public class TrackDesc : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// A nested message type whose field numbers 1 to 4 count only within Tier, so they do not
    /// clash with the outer numbers.
    /// </summary>
    [Serializable(), ProtoContract(Name = @"Tier")]
    public class Tier : IExtensible, INotifyPropertyChanged
    {
      /// <summary>
      /// A reference field has no Specified flag: null means absent, and DefaultValue(null) marks
      /// null as the value to skip.
      /// </summary>
      private Pb.Media.Params _params = null;
      [ProtoMember(1, IsRequired = false, Name = @"params", DataFormat = DataFormat.Default), DefaultValue(null)]
      public Pb.Media.Params @params
      {
        get { return _params; }
        // The event fires on the Tier itself, so listeners on the outer TrackDesc are not told
        // when a tier changes.
        set { _params = value; OnPropertyChanged(nameof(@params)); }
      }

      /// <summary>
      /// FixedSize writes this float as 4 bytes whatever its value.
      /// </summary>
      private float? _max_framerate;
      [ProtoMember(2, IsRequired = false, Name = @"max_framerate", DataFormat = DataFormat.FixedSize)]
      public float max_framerate
      {
        get { return _max_framerate ?? default(float); }
        set { _max_framerate = value; OnPropertyChanged(nameof(max_framerate)); }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool max_framerateSpecified
      {
        get { return _max_framerate != null; }
        set
        {
          // Setting true on an absent value stores 0f, and setting false on a present one drops
          // it. Otherwise nothing changes, and PropertyChanged never fires from here.
          if (value == (_max_framerate == null))
          _max_framerate = value ? max_framerate : (float?)null;
        }
      }
      private bool ShouldSerializemax_framerate() { return max_framerateSpecified; }
      private void Resetmax_framerate() { max_framerateSpecified = false; }

      private uint? _max_bandwidth;
      /// <summary>
      /// TwosComplement writes a uint as a plain varint, so a present 0 takes one byte and 300
      /// takes two.
      /// </summary>
      [ProtoMember(3, IsRequired = false, Name = @"max_bandwidth", DataFormat = DataFormat.TwosComplement)]
      public uint max_bandwidth
      {
        get { return _max_bandwidth ?? default(uint); }
        set { _max_bandwidth = value; OnPropertyChanged(nameof(max_bandwidth)); }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool max_bandwidthSpecified
      {
        get { return _max_bandwidth != null; }
        set
        {
          if (value == (_max_bandwidth == null))
          _max_bandwidth = value ? max_bandwidth : (uint?)null;
        }
      }
      private bool ShouldSerializemax_bandwidth() { return max_bandwidthSpecified; }
      private void Resetmax_bandwidth() { max_bandwidthSpecified = false; }

      private uint? _bytes;
      [ProtoMember(4, IsRequired = false, Name = @"bytes", DataFormat = DataFormat.TwosComplement)]
      public uint bytes
      {
        // An absent byte count and a present 0 both read as 0; only bytesSpecified tells them
        // apart.
        get { return _bytes ?? default(uint); }
        set { _bytes = value; OnPropertyChanged(nameof(bytes)); }
      }
      [XmlIgnore]
      [Browsable(false)]
      public bool bytesSpecified
      {
        get { return _bytes != null; }
        set
        {
          if (value == (_bytes == null))
          _bytes = value ? bytes : (uint?)null;
        }
      }
      private bool ShouldSerializebytes() { return bytesSpecified; }
      private void Resetbytes() { bytesSpecified = false; }

      /// <summary>
      /// Unknown fields met inside a tier are kept per tier, apart from the outer message's store.
      /// </summary>
      private IExtension extensionObject;

      public event PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
      {
        PropertyChangedEventHandler handler = PropertyChanged;
        if (handler != null)
        {
          handler(this, new PropertyChangedEventArgs(propertyName));
        }
      }
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Null marks track_id as absent and the getter then reads 0, so check track_idSpecified before
    /// treating 0 as a real id.
    /// </summary>
    private uint? _track_id;
    [ProtoMember(1, IsRequired = false, Name = @"track_id", DataFormat = DataFormat.TwosComplement)]
    public uint track_id
    {
      get { return _track_id ?? default(uint); }
      set { _track_id = value; OnPropertyChanged(nameof(track_id)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool track_idSpecified
    {
      get { return _track_id != null; }
      set
      {
        if (value == (_track_id == null))
        _track_id = value ? track_id : (uint?)null;
      }
    }
    /// <summary>
    /// protobuf-net calls this by name to decide whether field 1 is written; Resettrack_id clears
    /// presence instead of storing 0.
    /// </summary>
    private bool ShouldSerializetrack_id() { return track_idSpecified; }
    private void Resettrack_id() { track_idSpecified = false; }

    private string _device_id;
    [ProtoMember(2, IsRequired = false, Name = @"device_id", DataFormat = DataFormat.Default)]
    public string device_id
    {
      // Unlike the numeric fields, absence reads as an empty string rather than as a default
      // number.
      get { return _device_id ?? ""; }
      // Assigning null through this setter clears presence, because the backing field itself
      // becomes null, yet PropertyChanged still fires.
      set { _device_id = value; OnPropertyChanged(nameof(device_id)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != null; }
      set
      {
        // Setting true while absent stores the empty string the getter returns, and that string is
        // then written as a present field 2.
        if (value == (_device_id == null))
        _device_id = value ? device_id : (string)null;
      }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }

    private ulong? _start_time;
    /// <summary>
    /// FixedSize on a ulong always takes 8 bytes, unlike ticks below, which is a varint.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name = @"start_time", DataFormat = DataFormat.FixedSize)]
    public ulong start_time
    {
      get { return _start_time ?? default(ulong); }
      set { _start_time = value; OnPropertyChanged(nameof(start_time)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool start_timeSpecified
    {
      get { return _start_time != null; }
      set
      {
        if (value == (_start_time == null))
        _start_time = value ? start_time : (ulong?)null;
      }
    }
    private bool ShouldSerializestart_time() { return start_timeSpecified; }
    private void Resetstart_time() { start_timeSpecified = false; }

    private ulong? _end_time;
    [ProtoMember(4, IsRequired = false, Name = @"end_time", DataFormat = DataFormat.FixedSize)]
    public ulong end_time
    {
      get { return _end_time ?? default(ulong); }
      // Nothing here compares end_time with start_time; either can be set, absent or in any order.
      set { _end_time = value; OnPropertyChanged(nameof(end_time)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool end_timeSpecified
    {
      get { return _end_time != null; }
      set
      {
        if (value == (_end_time == null))
        _end_time = value ? end_time : (ulong?)null;
      }
    }
    private bool ShouldSerializeend_time() { return end_timeSpecified; }
    private void Resetend_time() { end_timeSpecified = false; }

    private ulong? _ticks;
    /// <summary>
    /// As a varint, ticks takes 1 to 10 bytes: a value under 128 fits in one, while a value of 2^63
    /// or more needs ten.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name = @"ticks", DataFormat = DataFormat.TwosComplement)]
    public ulong ticks
    {
      get { return _ticks ?? default(ulong); }
      set { _ticks = value; OnPropertyChanged(nameof(ticks)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool ticksSpecified
    {
      get { return _ticks != null; }
      set
      {
        // Same presence rule as the others: true on an absent value stores 0, false on a present
        // value stores null, and any other call is a no-op.
        if (value == (_ticks == null))
        _ticks = value ? ticks : (ulong?)null;
      }
    }
    private bool ShouldSerializeticks() { return ticksSpecified; }
    private void Resetticks() { ticksSpecified = false; }

    private uint? _frequency;
    [ProtoMember(6, IsRequired = false, Name = @"frequency", DataFormat = DataFormat.TwosComplement)]
    public uint frequency
    {
      get { return _frequency ?? default(uint); }
      set { _frequency = value; OnPropertyChanged(nameof(frequency)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool frequencySpecified
    {
      get { return _frequency != null; }
      set
      {
        if (value == (_frequency == null))
        _frequency = value ? frequency : (uint?)null;
      }
    }
    private bool ShouldSerializefrequency() { return frequencySpecified; }
    private void Resetfrequency() { frequencySpecified = false; }

    private uint? _base_max_bandwidth;
    /// <summary>
    /// Numbered 7 in this message, while the Tier field with the same name is numbered 3; the two
    /// numberings are separate.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name = @"base_max_bandwidth", DataFormat = DataFormat.TwosComplement)]
    public uint base_max_bandwidth
    {
      get { return _base_max_bandwidth ?? default(uint); }
      set { _base_max_bandwidth = value; OnPropertyChanged(nameof(base_max_bandwidth)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool base_max_bandwidthSpecified
    {
      get { return _base_max_bandwidth != null; }
      set
      {
        if (value == (_base_max_bandwidth == null))
        _base_max_bandwidth = value ? base_max_bandwidth : (uint?)null;
      }
    }
    private bool ShouldSerializebase_max_bandwidth() { return base_max_bandwidthSpecified; }
    private void Resetbase_max_bandwidth() { base_max_bandwidthSpecified = false; }

    private float? _base_max_framerate;
    /// <summary>
    /// Written as a 4-byte float, matching the encoding of the Tier framerate.
    /// </summary>
    [ProtoMember(8, IsRequired = false, Name = @"base_max_framerate", DataFormat = DataFormat.FixedSize)]
    public float base_max_framerate
    {
      get { return _base_max_framerate ?? default(float); }
      set { _base_max_framerate = value; OnPropertyChanged(nameof(base_max_framerate)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool base_max_framerateSpecified
    {
      get { return _base_max_framerate != null; }
      set
      {
        if (value == (_base_max_framerate == null))
        _base_max_framerate = value ? base_max_framerate : (float?)null;
      }
    }
    private bool ShouldSerializebase_max_framerate() { return base_max_framerateSpecified; }
    private void Resetbase_max_framerate() { base_max_framerateSpecified = false; }

    private Pb.Media.Params _base_params = null;
    [ProtoMember(9, IsRequired = false, Name = @"base_params", DataFormat = DataFormat.Default), DefaultValue(null)]
    public Pb.Media.Params base_params
    {
      get { return _base_params; }
      set { _base_params = value; OnPropertyChanged(nameof(base_params)); }
    }

    private uint? _base_bytes;
    [ProtoMember(10, IsRequired = false, Name = @"base_bytes", DataFormat = DataFormat.TwosComplement)]
    public uint base_bytes
    {
      get { return _base_bytes ?? default(uint); }
      set { _base_bytes = value; OnPropertyChanged(nameof(base_bytes)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool base_bytesSpecified
    {
      get { return _base_bytes != null; }
      set
      {
        if (value == (_base_bytes == null))
        _base_bytes = value ? base_bytes : (uint?)null;
      }
    }
    private bool ShouldSerializebase_bytes() { return base_bytesSpecified; }
    private void Resetbase_bytes() { base_bytesSpecified = false; }

    /// <summary>
    /// Read-only so the list object is never replaced. protobuf-net appends each Tier it reads to
    /// this instance, and callers edit it in place.
    /// </summary>
    private readonly List<TrackDesc.Tier> _optional_tiers = new List<TrackDesc.Tier>();
    /// <summary>
    /// There is no presence flag: an empty list writes nothing, and each element goes out as its
    /// own length-delimited entry under field 11.
    /// </summary>
    [ProtoMember(11, Name = @"optional_tiers", DataFormat = DataFormat.Default)]
    public List<TrackDesc.Tier> optional_tiers
    {
      // Adding or removing tiers raises no PropertyChanged, since there is no setter and the list
      // itself sends no such event.
      get { return _optional_tiers; }
    }

    private uint? _lower_tier_id;
    [ProtoMember(12, IsRequired = false, Name = @"lower_tier_id", DataFormat = DataFormat.TwosComplement)]
    public uint lower_tier_id
    {
      get { return _lower_tier_id ?? default(uint); }
      set { _lower_tier_id = value; OnPropertyChanged(nameof(lower_tier_id)); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool lower_tier_idSpecified
    {
      get { return _lower_tier_id != null; }
      set
      {
        if (value == (_lower_tier_id == null))
        _lower_tier_id = value ? lower_tier_id : (uint?)null;
      }
    }
    private bool ShouldSerializelower_tier_id() { return lower_tier_idSpecified; }
    private void Resetlower_tier_id() { lower_tier_idSpecified = false; }

    /// <summary>
    /// The outer message's own store of unknown fields, separate from the one each Tier holds.
    /// </summary>
    private IExtension extensionObject;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // The local copy means a handler removed between the check and the call cannot leave a null
      // delegate to invoke.
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
      {
        handler(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    /// <summary>
    /// A missing store comes back as null unless createIfMissing asks for one to be made.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
