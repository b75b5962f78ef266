/*
 * Identifies, in a protobuf-net message, the user behind a forced logout by numeric id and by
 * name, both optional. Null backing fields mark absent values, and getters turn them into 0 and
 * "". Specified properties report or toggle presence, and ShouldSerialize methods let protobuf-net
 * leave absent fields off the wire. Setters raise PropertyChanged so bound views update.
 */
using System.ComponentModel;

namespace Pb.CmnSys.Notifications
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="NotificationForcedLogout")]
  public class NotificationForcedLogout : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private uint? _kicking_user_id = null;
    private string _kicking_user_name = null;

    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"kicking_user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint kicking_user_id
    {
      // A missing id reads as 0, so a reader must test kicking_user_idSpecified before treating 0
      // as a real id.
      get => _kicking_user_id ?? default(uint);
      set
      {
        _kicking_user_id = value;
        this.OnPropertyChanged("kicking_user_id");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool kicking_user_idSpecified
    {
      get => _kicking_user_id != null;
      set
      {
        if (value == (_kicking_user_id == null))
          _kicking_user_id = value ? this.kicking_user_id : (uint?)null;
      }
    }
    private bool ShouldSerializekicking_user_id() => this.kicking_user_idSpecified;
    private void Resetkicking_user_id() => this.kicking_user_idSpecified = false;

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"kicking_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string kicking_user_name
    {
      // Absent reads as "", the same as a sent empty name; kicking_user_nameSpecified separates
      // them.
      get => _kicking_user_name ?? "";
      set
      {
        _kicking_user_name = value;
        this.OnPropertyChanged("kicking_user_name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool kicking_user_nameSpecified
    {
      get => _kicking_user_name != null;
      set
      {
        // Enabling presence on an absent name stores "", which is then written; disabling it on a
        // present name discards the text.
        if (value == (_kicking_user_name == null))
          _kicking_user_name = value ? this.kicking_user_name : null;
      }
    }
    private bool ShouldSerializekicking_user_name() => this.kicking_user_nameSpecified;
    private void Resetkicking_user_name() => this.kicking_user_nameSpecified = false;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    { if (this.PropertyChanged != null) this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
