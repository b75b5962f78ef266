/*
 * Defines an access-control "connected" event as a protobuf-net message with two optional fields:
 * an enum at tag 1 and a Gid reference at tag 2. Each setter stores the value and then raises
 * PropertyChanged with the property's own name. The enum keeps its presence in a nullable backing
 * field, so an unset field reads as ACCESS_CONTROL_TYPE_UNKNOWN but is still left out of the
 * output. The Gid counts as present whenever it is non-null. Unknown fields met while reading are
 * kept in an extension object that is created on demand.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.CmnSys.Events 
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EventAccessControlConnected")]
  public class EventAccessControlConnected : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public EventAccessControlConnected() {}
    
    private Pb.CmnSys.AccessControl.AccessControlType? _access_control_type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"access_control_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Pb.CmnSys.AccessControl.AccessControlType access_control_type
    {
      get { return _access_control_type ?? Pb.CmnSys.AccessControl.AccessControlType.ACCESS_CONTROL_TYPE_UNKNOWN; }
      set { _access_control_type = value; OnPropertyChanged("access_control_type");}
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool access_control_typeSpecified
    {
        get => _access_control_type != null;
        set
        {
            // The field changes only when the requested state differs from the current one.
            // Turning presence on fills in the current getter result, here
            // ACCESS_CONTROL_TYPE_UNKNOWN, and turning it off clears the field. This path raises
            // no PropertyChanged.
            if (value == (_access_control_type == null))
                _access_control_type = value ? this.access_control_type : (Pb.CmnSys.AccessControl.AccessControlType?)null;
        }
    }
    private bool ShouldSerializeaccess_control_type() => access_control_typeSpecified;
    private void Resetaccess_control_type() => access_control_typeSpecified = false;
    private Gid _access_control_system_gid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"access_control_system_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Gid access_control_system_gid
    {
      get { return _access_control_system_gid; }
      set { _access_control_system_gid = value; OnPropertyChanged("access_control_system_gid");}
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
          PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
  
}
