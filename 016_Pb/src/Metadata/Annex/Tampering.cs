/*
 * Wraps a single optional confidence value, field 1 of a protobuf-net message, written as a
 * four-byte unsigned integer. The getter returns 0 when no value is set, so confidenceSpecified
 * must be checked to tell a missing confidence from a zero one. Setting the property raises
 * PropertyChanged.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Metadata.Annex {
  [global::System.Serializable, ProtoContract(Name=@"Tampering")]
  public class Tampering : IExtensible, INotifyPropertyChanged
  {
    private uint? _confidence = default(uint?);
    [ProtoMember(1, IsRequired = false, Name=@"confidence", DataFormat = DataFormat.FixedSize)]
    public uint confidence
    {
      get { return _confidence ?? default(uint); }
      set { _confidence = value; this.OnPropertyChanged("confidence"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool confidenceSpecified
    {
      get { return _confidence != null; }
      // Setting false drops any held value; setting true on an unset field stores 0.
      set { if (value == (_confidence == null))_confidence = value ? this.confidence : (uint?)null; }
    }
    private bool ShouldSerializeconfidence() { return confidenceSpecified; }
    private void Resetconfidence() { confidenceSpecified = false; }


  public event PropertyChangedEventHandler PropertyChanged;
  protected virtual void OnPropertyChanged(string propertyName)
  {
    if(PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  {
    return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
}
