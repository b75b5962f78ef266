/*
 * Wraps one optional unsigned integer, field 1, as a protobuf-net message that tracks whether it
 * was set apart from its value and notifies listeners when the property setter runs.
 */
namespace Pb.ExternalAnalytics
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ObjectProfileIdentifier")]
  public class ObjectProfileIdentifier : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public ObjectProfileIdentifier() {}
    
    private uint? _identifier;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"identifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint identifier
    {
      // An unset identifier reads as 0, so callers that must tell unset from 0 have to check
      // identifierSpecified.
      get { return _identifier ?? default(uint); }
      set { _identifier = value; OnPropertyChanged("identifier"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool identifierSpecified
    {
      get { return _identifier != default(uint?); }
      // Setting identifierSpecified = true on an unset field stores 0 and makes it serialize;
      // false drops the value. Neither raises PropertyChanged.
      set { if(value == (_identifier == null)) _identifier = value ? identifier : (uint?)null; }
    }
    private bool ShouldSerializeidentifier() { return identifierSpecified; }
    private void Resetidentifier() { identifierSpecified = false; }
  
    #region INotifyPropertyChanged Members

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Raised only when a handler is attached, and on every setter call even if the value is
      // unchanged.
      if(this.PropertyChanged != null)
        this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    #endregion
    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }
}
