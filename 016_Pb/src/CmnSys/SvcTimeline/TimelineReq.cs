/*
 * Protobuf-net request message combining optional start and end times, three optional unsigned
 * settings, a repeated list of raw byte arrays and an optional nested filter message. Scalar
 * values are held as nullable fields whose getters fall back to 0 and whose setters raise
 * PropertyChanged. Specified, ShouldSerialize and Reset members let the serializer write only the
 * values that were set. The byte-array list is filled in place and raises no notification, while
 * the filter uses null to mean absent.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;


namespace Pb.CmnSys.SvcTimeline
{
  [Serializable, ProtoContract(Name=@"TimelineReq")]
  public partial class TimelineReq : IExtensible, INotifyPropertyChanged
  {
    public TimelineReq() {}
    
    private ulong? _startTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong startTime
    {
      get { return _startTime?? default(ulong); }
      // The setter raises PropertyChanged with the literal field name, so renaming the property
      // means updating that string too.
      set { _startTime = value; OnPropertyChanged("startTime"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool startTimeSpecified
    {
      get { return _startTime != null; }
      set { if (value == (_startTime==null)) _startTime = value ? startTime : (ulong?)null; }
    }
    private bool ShouldSerializestartTime() { return startTimeSpecified; }
    private void ResetstartTime() { startTimeSpecified = false; }
    
    private ulong? _endTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong endTime
    {
      get { return _endTime?? default(ulong); }
      set { _endTime = value; OnPropertyChanged("endTime"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool endTimeSpecified
    {
      get { return _endTime != null; }
      // Only toggles when the flag disagrees with the current state. Turning it on stores 0 rather
      // than any earlier value, since a cleared field keeps nothing.
      set { if (value == (_endTime==null)) _endTime = value ? endTime : (ulong?)null; }
    }
    private bool ShouldSerializeendTime() { return endTimeSpecified; }
    private void ResetendTime() { endTimeSpecified = false; }
    
    private uint? _scope;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scope", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint scope
    {
      get { return _scope?? default(uint); }
      set { _scope = value; OnPropertyChanged("scope"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool scopeSpecified
    {
      get { return _scope != null; }
      set { if (value == (_scope==null)) _scope = value ? scope : (uint?)null; }
    }
    private bool ShouldSerializescope() { return scopeSpecified; }
    private void Resetscope() { scopeSpecified = false; }
    
    /// <summary>
    /// Each entry goes on the wire as a separate length-delimited field 4; an empty list writes
    /// nothing.
    /// </summary>
    private readonly List<byte[]> _devices = new List<byte[]>();
    [global::ProtoBuf.ProtoMember(4, Name=@"devices", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<byte[]> devices
    {
      get { return _devices; }
    }
  
    private uint? _stratum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stratum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint stratum
    {
      get { return _stratum?? default(uint); }
      set { _stratum = value; OnPropertyChanged("stratum"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool stratumSpecified
    {
      get { return _stratum != null; }
      set { if (value == (_stratum==null)) _stratum = value ? stratum : (uint?)null; }
    }
    private bool ShouldSerializestratum() { return stratumSpecified; }
    private void Resetstratum() { stratumSpecified = false; }
    
    /// <summary>
    /// Has no Specified companion: a null filter is left off the wire, and a non-null one is
    /// written as a nested message.
    /// </summary>
    private Pb.CmnSys.Timeline.UnusualFilter _filter;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"filter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public Pb.CmnSys.Timeline.UnusualFilter filter
    {
      get { return _filter; }
      set { _filter = value; OnPropertyChanged("filter"); }
    }
    /// <summary>
    /// As with the other unsigned fields, TwosComplement here is an ordinary varint, so small
    /// values take one byte.
    /// </summary>
    private uint? _watch;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"watch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint watch
    {
      get { return _watch?? default(uint); }
      set { _watch = value; OnPropertyChanged("watch"); }
    }
    [XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool watchSpecified
    {
      get { return _watch != null; }
      set { if (value == (_watch==null)) _watch = value ? watch : (uint?)null; }
    }
    private bool ShouldSerializewatch() { return watchSpecified; }
    private void Resetwatch() { watchSpecified = false; }
    
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Unknown fields seen while reading are kept in extensionObject, which is created only when
    /// protobuf-net asks with createIfMissing true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private IExtension extensionObject;
  }
}
