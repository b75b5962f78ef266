/*
 * Protobuf-net response message holding a repeated list of DeviceTimeline messages plus two
 * optional unsigned values, with PropertyChanged raised when either value is assigned. The
 * optional values use nullable fields so the serializer can omit whichever was never set. The list
 * is written entry by entry as field 1.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using Pb.CmnSys.Timeline;


namespace Pb.CmnSys.SvcTimeline
{
  [Serializable, ProtoContract(Name=@"TimelineRsp")]
  public partial class TimelineRsp : IExtensible, INotifyPropertyChanged
  {
    public TimelineRsp() {}  
    /// <summary>
    /// Readonly with no setter: the list object lives as long as the message, and the deserializer
    /// appends to it rather than replacing it.
    /// </summary>
    private readonly List<DeviceTimeline> _timelines = new List<DeviceTimeline>();
    [global::ProtoBuf.ProtoMember(1, Name=@"timelines", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<DeviceTimeline> timelines
    {
      get { return _timelines; }
    }
  
    private uint? _stratum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stratum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private uint? _watch;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"watch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint watch
    {
      get { return _watch?? default(uint); }
      // Any setter call makes watchSpecified true, even when the value is 0.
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
    /// Keeps fields this contract does not declare, so reading and then writing a message preserves
    /// them.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private IExtension extensionObject;
  }
}
