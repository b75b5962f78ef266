/*
 * Holds one optional DataRef as protobuf field 1 and reports changes to it through
 * PropertyChanged. Wire fields it does not recognise are kept in an extension object so they
 * survive a read and write cycle.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Metadata.Annex {
  [global::System.Serializable, ProtoContract(Name=@"AnomalyFrameData")]
  public class AnomalyFrameData : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// A null value leaves field 1 out of the encoded message; reference fields have no Specified
    /// flag.
    /// </summary>
    private DataRef _consistent_motion_properties = default(DataRef);
    [ProtoMember(1, IsRequired = false, Name=@"consistent_motion_properties", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public DataRef consistent_motion_properties
    {
      get { return _consistent_motion_properties; }
      set { _consistent_motion_properties = value; this.OnPropertyChanged("consistent_motion_properties"); }
    }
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
