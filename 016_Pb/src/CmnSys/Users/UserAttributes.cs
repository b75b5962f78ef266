/*
 * Carries two optional opaque byte arrays as protocol buffer fields 1 and 2. Each has a Specified
 * flag and a ShouldSerialize/Reset pair, so presence can be queried and cleared. A field is
 * written only while its backing array is non-null, and an empty array still counts as present.
 * Assigning through a property raises PropertyChanged, while the Specified setter and Reset change
 * the field silently.
 */
namespace Pb.CmnSys.Users
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserAttributes")]
  public class UserAttributes : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private byte[] _vms_attributes;
    private byte[] _acs_attributes;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"vms_attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] vms_attributes
    {
      // default(byte[]) is null, so an unset field reads as null, not as an empty array.
      get { return _vms_attributes ?? default(byte[]); }
      set { _vms_attributes = value; OnPropertyChanged("vms_attributes"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vms_attributesSpecified
    {
      get { return _vms_attributes != null; }
      // Acts only when the requested state differs from the current one. True cannot create an
      // array here, because the getter it copies from yields null when unset, so assign a value
      // through vms_attributes instead.
      set { if (value == (_vms_attributes == null)) _vms_attributes = value ? this.vms_attributes : (byte[])null; }
    }
    /// <summary>
    /// This method is private and is found by name through reflection; protobuf-net checks it
    /// before writing field 1.
    /// </summary>
    private bool ShouldSerializevms_attributes() { return vms_attributesSpecified; }
    private void Resetvms_attributes() { vms_attributesSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"acs_attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] acs_attributes
    {
      get { return _acs_attributes ?? default(byte[]); }
      set { _acs_attributes = value; OnPropertyChanged("acs_attributes"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool acs_attributesSpecified
    {
      get { return _acs_attributes != null; }
      set { if (value == (_acs_attributes == null)) _acs_attributes = value ? this.acs_attributes : (byte[])null; }
    }
    private bool ShouldSerializeacs_attributes() { return acs_attributesSpecified; }
    private void Resetacs_attributes() { acs_attributesSpecified = false; }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      global::System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
