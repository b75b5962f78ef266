/*
 * Claim request carrying one optional cloud token string as protobuf field 1. The nullable backing
 * string, its Specified flag and the by-name ShouldSerialize and Reset hooks decide whether the
 * token is written. An unset token reads as "" but is left off the wire.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.Client.SvcCloud
{
  [Serializable]
  [ProtoContract(Name="ClaimReq")]
  public class ClaimReq : IExtensible, INotifyPropertyChanged
  {
    private string _cloud_token;
    [ProtoMember(1, IsRequired = false, Name="cloud_token", DataFormat = DataFormat.Default)]
    public string cloud_token
    {
      get { return _cloud_token ?? ""; }
      set { _cloud_token = value; OnPropertyChanged("cloud_token"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cloud_tokenSpecified
    {
      get { return _cloud_token != null; }
      // Setting the flag true on an unset token stores "", so an empty token is then sent; setting
      // it false drops the value.
      set { if (value == (_cloud_token== null)) _cloud_token = value ? cloud_token : null; }
    }

    private bool ShouldSerializecloud_token() { return cloud_tokenSpecified; }
    private void Resetcloud_token() { cloud_tokenSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    #region IExtensible

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
     => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
  }

}
