/*
 * Defines a protobuf-net message with a single optional string, field 1, stored as nullable so
 * absence survives a round trip, with change notification on set and retention of unrecognised
 * fields.
 */
namespace Pb.Hawk
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetHandle")]
  public class GetHandle : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public GetHandle() {}
    
    private string _process_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"process_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string process_type
    {
      get { return _process_type ?? ""; }
      // Assigning null clears presence so the field is omitted on write, while assigning "" keeps
      // it present and writes an empty string.
      set { _process_type = value; OnPropertyChanged("process_type"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool process_typeSpecified
    {
      get { return _process_type != default(string); }
      set { if(value == (_process_type == null)) _process_type = value ? process_type : (string)null; }
    }
    /// <summary>
    /// Found by name by protobuf-net and consulted before writing field 1; Resetprocess_type clears
    /// the value through the same presence flag.
    /// </summary>
    private bool ShouldSerializeprocess_type() { return process_typeSpecified; }
    private void Resetprocess_type() { process_typeSpecified = false; }
  
    #region INotifyPropertyChanged Members

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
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
