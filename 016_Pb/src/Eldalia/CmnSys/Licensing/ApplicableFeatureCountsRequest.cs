/*
 * Wraps one optional SiteLicense message as field 1 of a protobuf-net request and raises
 * PropertyChanged when it is replaced. Absence is plain null here: DefaultValue(null) leaves a
 * null license out of the output, and the getter has no fallback.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.Licensing
{
  [Serializable, ProtoContract(Name=@"ApplicableFeatureCountsRequest")]
  public class ApplicableFeatureCountsRequest : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public ApplicableFeatureCountsRequest() {}
    
    private SiteLicense _license;
    [ProtoMember(1, IsRequired = false, Name=@"license", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SiteLicense license
    {
      get { return _license; }
      set { _license = value;
        OnPropertyChanged("license");
      }
    }
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Copying the delegate to a local first means a subscriber removed on another thread between
      // the check and the call cannot cause a NullReferenceException.
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    public event PropertyChangedEventHandler PropertyChanged;

    private global::ProtoBuf.IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
