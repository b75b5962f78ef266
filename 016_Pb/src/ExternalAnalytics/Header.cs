/*
 * Carries a protobuf-net message of two optional strings and one optional signed int, tagged 1 to
 * 3. Each value lives in a nullable backing field so that unset differs from default. The public
 * property returns "" or 0 when unset, and the Specified property reports and toggles presence.
 * ShouldSerialize and Reset let the serializer skip or clear absent fields. Setters raise
 * PropertyChanged, and unrecognised wire fields are kept in an extension object.
 */
namespace Pb.ExternalAnalytics
{
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Header")]
  public class Header : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public Header() {}
    
    private string _device_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_id
    {
      get { return _device_id ?? ""; }
      set { _device_id = value; OnPropertyChanged("device_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool device_idSpecified
    {
      get { return _device_id != default(string); }
      // Acts only when asked to change state: true on an absent field stores "" via the getter,
      // making it present and written as empty, while false nulls it. This path raises no
      // PropertyChanged.
      set { if(value == (_device_id == null)) _device_id = value ? device_id : (string)null; }
    }
    private bool ShouldSerializedevice_id() { return device_idSpecified; }
    private void Resetdevice_id() { device_idSpecified = false; }
    
    private string _frame_time;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"frame_time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string frame_time
    {
      get { return _frame_time ?? ""; }
      set { _frame_time = value; OnPropertyChanged("frame_time"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool frame_timeSpecified
    {
      get { return _frame_time != default(string); }
      set { if(value == (_frame_time == null)) _frame_time = value ? frame_time : (string)null; }
    }
    private bool ShouldSerializeframe_time() { return frame_timeSpecified; }
    private void Resetframe_time() { frame_timeSpecified = false; }
    
    private int? _vrl_error;
    /// <summary>
    /// TwosComplement encodes as a plain varint, so -1 costs ten bytes while 0 to 127 cost one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vrl_error", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vrl_error
    {
      get { return _vrl_error ?? default(int); }
      set { _vrl_error = value; OnPropertyChanged("vrl_error"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool vrl_errorSpecified
    {
      // Still true after vrl_error = 0, since 0 is stored rather than null and is then serialized.
      get { return _vrl_error != default(int?); }
      set { if(value == (_vrl_error == null)) _vrl_error = value ? vrl_error : (int?)null; }
    }
    private bool ShouldSerializevrl_error() { return vrl_errorSpecified; }
    private void Resetvrl_error() { vrl_errorSpecified = false; }
  
    #region INotifyPropertyChanged Members

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if(this.PropertyChanged != null)
        this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    #endregion
    #region IExtensible
    /// <summary>
    /// Holds fields protobuf-net reads but does not map, so they are written back out; the helper
    /// creates it only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }
}
