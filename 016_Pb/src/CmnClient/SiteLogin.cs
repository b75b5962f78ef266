/*
 * Carries a site's cluster identifier and a username and password as a protobuf-net contract with
 * fields 1 to 3, and raises PropertyChanged each time a property setter runs. The two string
 * fields keep presence apart from value: a null backing field means the field is absent, and the
 * getter then yields an empty string. The Specified and ShouldSerialize members let the serializer
 * skip absent fields. Fields read from the wire that are not in this contract are held in the
 * extension object, so they are written back out on the next serialize.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnClient
{
  /// <summary>
  /// A sites identifier and credentials.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SiteLogin")]
  public class SiteLogin : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// A null Gid means field 1 is absent; message-typed fields have no Specified flag and rely on
    /// the reference alone.
    /// </summary>
    private global::Pb.CmnSys.Gid _cluster_gid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cluster_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Gid cluster_gid
    {
      get { return _cluster_gid; }
      set { _cluster_gid = value; OnPropertyChanged("cluster_gid"); }
    }

    private string _username;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username
    {
      get { return _username ?? ""; }
      set { _username = value; OnPropertyChanged("username"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool usernameSpecified
    {
      get { return _username != null; }
      // Acts only when asked to flip the current state. Setting true on an unset field stores the
      // getter's value, so username becomes "" and is then written as an empty field 2. Setting
      // false clears the field to null. This setter writes the field directly and raises no
      // PropertyChanged.
      set { if (value == (_username == null)) _username = value ? username : null; }
    }
    private bool ShouldSerializeusername() { return usernameSpecified; }
    private void Resetusername() { usernameSpecified = false; }

    private string _password;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return _password ?? ""; }
      set { _password = value; OnPropertyChanged("password"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool passwordSpecified
    {
      get { return _password != null; }
      set { if (value == (_password == null)) _password = value ? password : null; }
    }
    private bool ShouldSerializepassword() { return passwordSpecified; }
    private void Resetpassword() { passwordSpecified = false; }

    #region INotifyPropertyChanged Members
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Raised on every setter call, even when the stored value does not change.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
