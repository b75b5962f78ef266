/*
 * Protobuf-net response message with two optional 64-bit unsigned values and one optional 32-bit
 * unsigned value, numbered 1 to 3 on the wire. Each value sits in a nullable field: the public
 * getter substitutes 0, and the setter stores the value and raises PropertyChanged with the
 * field's name. The Specified, ShouldSerialize and Reset members let protobuf-net skip any value
 * that was never set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace Pb.CmnSys.SvcTimeline
{
  [Serializable, ProtoContract(Name=@"HistoryRsp")]
  public partial class HistoryRsp : IExtensible, INotifyPropertyChanged
  {
    public HistoryRsp() {}
    
    private ulong? _startTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong startTime
    {
      get { return _startTime?? default(ulong); }
      // Assigning 0 still marks the field as present, so it is serialized even though it equals
      // the default.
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
    /// <summary>
    /// Reset clears through the Specified setter, which nulls the field without raising
    /// PropertyChanged.
    /// </summary>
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
      // Example: with endTime unset, endTimeSpecified = true compares true with (_endTime ==
      // null), which is also true, so the field becomes 0. A second true is a no-op because the
      // two no longer match.
      set { if (value == (_endTime==null)) _endTime = value ? endTime : (ulong?)null; }
    }
    private bool ShouldSerializeendTime() { return endTimeSpecified; }
    private void ResetendTime() { endTimeSpecified = false; }
    
    private uint? _stratum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stratum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private IExtension extensionObject;
  }
}
