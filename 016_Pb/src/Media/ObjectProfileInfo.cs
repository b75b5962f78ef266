/*
 * Holds a profile record, nested inside AppearanceInfo, with a single optional generator id. It
 * uses the same presence tracking as that class: a nullable field, a default of 0 on read, and a
 * Specified flag that the ShouldSerialize and Reset hooks use so an unset id is not written.
 */
namespace Pb.Media
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ObjectProfileInfo")]
  public class ObjectProfileInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Null means the id was never set; any stored value, including 0, is serialized as tag 1.
    /// </summary>
    private uint? _generator_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"generator_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint generator_id
    {
      get { return _generator_id.GetValueOrDefault(0); }
      set { _generator_id = value; OnPropertyChanged("generator_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool generator_idSpecified
    {
      get { return _generator_id != null; }
      // Setting true on an absent id stores 0, and setting false clears it; calls that do not
      // change the presence state do nothing.
      set { if (value == (_generator_id==null)) _generator_id = value ? generator_id : (uint?)null; }
    }
    private bool ShouldSerializegenerator_id() { return generator_idSpecified; }
    private void Resetgenerator_id() { generator_idSpecified = false; }
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unrecognised fields read into this profile are kept here for later re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
