/*
 * Protobuf-net request message with a single optional unsigned field, tracked as nullable so the
 * serializer writes field 1 only after it has been assigned or flagged as specified, and raising
 * PropertyChanged on assignment.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace Pb.CmnSys.SvcTimeline
{
  [Serializable, ProtoContract(Name=@"HistoryReq")]
  public partial class HistoryReq : IExtensible, INotifyPropertyChanged
  {
    public HistoryReq() {}
    
    private uint? _stratum;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stratum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint stratum
    {
      // Reads 0 when unset, so callers must check stratumSpecified to tell an absent value from an
      // explicit 0.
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
    /// <summary>
    /// Hands protobuf-net a lazily created store for unknown fields read from the wire, so they
    /// survive a round trip.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private IExtension extensionObject;
  }
}
