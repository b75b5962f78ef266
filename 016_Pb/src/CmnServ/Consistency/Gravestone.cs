/*
 * Wraps one optional 64-bit time as a protobuf contract, held by Entry in its gravestone field.
 * The value is null until set, reads as 0 while absent, and is written only while timeSpecified is
 * true.
 */
namespace Pb.CmnServ.Consistency
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Gravestone")]
  public class Gravestone : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
  {
    private ulong? _time;
    /// <summary>
    /// FixedSize stores this as a fixed 8-byte field, so every present time costs the same nine
    /// bytes with its tag, whatever the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong time
    {
      get { return _time ?? default(ulong); }
      set { _time = value; OnPropertyChanged("time"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool timeSpecified
    {
      get { return _time != null; }
      // Setting false drops a stored time; setting true while absent stores 0 and makes it
      // present.
      set { if (value == (_time==null)) _time = value ? this.time : (ulong?)null; }
    }
    private bool ShouldSerializetime() { return timeSpecified; }
    private void Resettime() { timeSpecified = false; }

    private ProtoBuf.IExtension extensionObject;

#region INotifyPropertyChanged implementation

public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

protected virtual void OnPropertyChanged(string propertyName)
{
    var handler = PropertyChanged;
    if (handler != null) handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
}
#endregion
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
