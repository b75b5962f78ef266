/*
 * Request for an anonymous claim, carrying an optional email address string (field 1) and an
 * optional byte-array user id (field 2) through protobuf-net. Each value sits in a nullable field,
 * and its Specified flag reports whether it is non-null. The ShouldSerialize and Reset hooks,
 * found by name, use that flag to decide what is written and to clear it. Property setters raise
 * PropertyChanged; the flags do not.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.Client.SvcCloud
{
  [Serializable]
  [ProtoContract(Name="AnonymousClaimReq")]
  public class AnonymousClaimReq : IExtensible, INotifyPropertyChanged
  {
    private string _email_address;
    [ProtoMember(1, IsRequired = false, Name="email_address", DataFormat = DataFormat.Default)]
    public string email_address
    {
      // An unset address reads as "", so callers cannot tell empty from unset without
      // email_addressSpecified.
      get { return _email_address ?? ""; }
      set { _email_address = value; OnPropertyChanged("email_address"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool email_addressSpecified
    {
      get { return _email_address != null; }
      set { if (value == (_email_address== null)) _email_address = value ? email_address : null; }
    }

    private bool ShouldSerializeemail_address() { return email_addressSpecified; }
    private void Resetemail_address() { email_addressSpecified = false; }

    private byte[] _user_id;
    [ProtoMember(2, IsRequired = false, Name="user_id", DataFormat = DataFormat.Default)]
    public byte[] user_id
    {
      get { return _user_id ?? null; }
      // Setting null clears the id, so user_idSpecified turns false and field 2 is not written.
      set { _user_id = value; OnPropertyChanged("user_id"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_idSpecified
    {
      get { return _user_id != null; }
      set { if (value == (_user_id== null)) _user_id = value ? user_id : null; }
    }

    private bool ShouldSerializeuser_id() { return user_idSpecified; }
    private void Resetuser_id() { user_idSpecified = false; }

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
