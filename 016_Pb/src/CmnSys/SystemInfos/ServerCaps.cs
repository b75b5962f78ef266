/*
 * Wraps one optional byte array in a protocol buffer message and raises PropertyChanged when the
 * array is assigned. An absent array reads as null rather than as an empty value, and unknown
 * fields are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml;
using System.Xml.Serialization;
namespace Pb.CmnSys.SystemInfos
{
  [global::System.Serializable, ProtoContract(Name=@"ServerCaps")]
  public partial class ServerCaps : IExtensible, INotifyPropertyChanged
  {
    private byte[] _vms_server_caps;
    private IExtension extensionObject;

    public ServerCaps() {}
  
    [ProtoMember(1, IsRequired = false, Name=@"vms_server_caps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] vms_server_caps
    {
      // Returns the stored array reference or null; field 1 is written as length-delimited bytes
      // only when the array is non-null.
      get { return _vms_server_caps ?? (null); }
      set { _vms_server_caps = value; 
      OnPropertyChanged("vms_server_caps");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vms_server_capsSpecified { 
      get { return _vms_server_caps != null; }
      // Setting false clears the array; setting true while absent copies the getter's null back,
      // so only assigning a non-null array marks the field present.
      set { if (value == (_vms_server_caps==null)) _vms_server_caps = value ? this.vms_server_caps : (byte[])null; }
    }
    private bool ShouldSerializevms_server_caps() { return vms_server_capsSpecified; }
    private void Resetvms_server_caps() { vms_server_capsSpecified = false; }
    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
