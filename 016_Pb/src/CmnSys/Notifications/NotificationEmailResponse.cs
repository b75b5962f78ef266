/*
 * Carries a single optional signed error code as a protobuf-net message. A null backing field
 * means no code was sent and reads back as 0, and errorSpecified exposes that presence.
 */
using System.ComponentModel;

namespace Pb.CmnSys.Notifications
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotificationEmailResponse")]
  public class NotificationEmailResponse : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private int? _error = null;

    /// <summary>
    /// ZigZag keeps negative codes short on the wire: -1 encodes as 1 and 1 as 2, each in one byte,
    /// where plain TwosComplement would spend ten bytes on -1.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public int error
    {
      get => _error ?? default(int);
      set
      {
        _error = value;
        this.OnPropertyChanged("error");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorSpecified
    {
      get => _error != null;
      set
      {
        // Only a presence change acts: true stores 0, and false clears the value.
        if (value == (_error == null))
          _error = value ? this.error : (int?)null;
      }
    }
    private bool ShouldSerializeerror() => this.errorSpecified;
    private void Reseterror() => this.errorSpecified = false;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    { if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
