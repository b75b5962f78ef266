/*
 * Pairs a PropertyTypes tag with a string value as one protobuf-net message, used as an item of
 * CategoryEntry.properties. Both fields use nullable storage, so each getter can return a fallback
 * while the matching Specified property and ShouldSerialize method still report the field as
 * absent. The Reset methods return a field to that unset state rather than to its fallback.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.Licensing
{
  [Serializable, ProtoContract(Name=@"PropertyValue")]
  public class PropertyValue : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public PropertyValue() {}
    
    private PropertyTypes? _type;
    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint, as protobuf does for
    /// int32.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PropertyTypes type
    {
      get { return _type ?? PropertyTypes.PROPERTY_TYPE__PROCESSOR__MANUFACTURER; }
      set { _type = value;
        OnPropertyChanged("type");
      }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      set { if (value == (_type == null)) _type = value ? this.type : (PropertyTypes?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }

    private string _val;
    [ProtoMember(2, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string val
    {
      // Assigning null returns the field to unset: val then reads as "" and valSpecified as false,
      // so no value is written.
      get { return _val ?? ""; }
      set { _val = value;
        OnPropertyChanged("val");
      }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool valSpecified
    {
      get { return _val != null; }
      set { if (value == (_val == null)) _val = value ? this.val : (string)null; }
    }
    private bool ShouldSerializeval() { return valSpecified; }
    private void Resetval() { valSpecified = false; }
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    public event PropertyChangedEventHandler PropertyChanged;
    
    private global::ProtoBuf.IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
