/*
 * Carries one optional string as a protobuf-net message and raises PropertyChanged when it is
 * assigned. The backing field stays null until a value is set. That lets the getter return ""
 * while demo_license_classSpecified and ShouldSerializedemo_license_class still report the field
 * as absent, so it is not written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.Licensing
{
  [Serializable, ProtoContract(Name=@"ActivateDemoRequest")]
  public class ActivateDemoRequest : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public ActivateDemoRequest() {}
    
    private string _demo_license_class;
    [ProtoMember(1, IsRequired = false, Name=@"demo_license_class", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string demo_license_class
    {
      get { return _demo_license_class ?? ""; }
      set { _demo_license_class = value;
        OnPropertyChanged("demo_license_class");
      }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool demo_license_classSpecified
    {
      get { return _demo_license_class != null; }
      // Acts only when the requested state differs from the current one. True on an unset field
      // stores the getter's fallback "", so an empty string is then written; false sets it back to
      // null. This path raises no PropertyChanged.
      set { if (value == (_demo_license_class == null)) _demo_license_class = value ? this.demo_license_class : (string)null; }
    }
    private bool ShouldSerializedemo_license_class() { return demo_license_classSpecified; }
    private void Resetdemo_license_class() { demo_license_classSpecified = false; }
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
