/*
 * Describes one fingerprint category as a protobuf-net message: an optional enum tag plus a list
 * of PropertyValue items. The tag is stored as a nullable so that an unset tag can be told apart
 * from the default member, and only a set tag is written. The list is created once, and
 * protobuf-net appends decoded items into it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.Licensing
{
  [Serializable, ProtoContract(Name=@"CategoryEntry")]
  public class CategoryEntry : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public CategoryEntry() {}
    
    private CategoryTypes? _type;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CategoryTypes type
    {
      // An unset tag reads as CATEGORY_TYPE__PROCESSOR, yet typeSpecified stays false and nothing
      // is serialized for it.
      get { return _type ?? CategoryTypes.CATEGORY_TYPE__PROCESSOR; }
      set { _type = value;
        OnPropertyChanged("type");
      }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool typeSpecified
    {
      get { return _type != null; }
      set { if (value == (_type == null)) _type = value ? this.type : (CategoryTypes?)null; }
    }
    private bool ShouldSerializetype() { return typeSpecified; }
    private void Resettype() { typeSpecified = false; }
    /// <summary>
    /// Readonly and getter-only, so callers change the contents in place; adding or removing items
    /// raises no PropertyChanged.
    /// </summary>
    private readonly List<PropertyValue> _properties = new List<PropertyValue>();
    [ProtoMember(2, Name=@"properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PropertyValue> properties
    {
      get { return _properties; }
    }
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
