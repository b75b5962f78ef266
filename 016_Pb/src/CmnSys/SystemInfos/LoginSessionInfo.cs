/*
 * Describes one login session as a protocol buffer message: its identifier, login time, client,
 * server and user information, and a local flag. Message-typed members use null for absence.
 * login_time_ms and local_session keep nullable backing values, so an unset value can be told
 * apart from 0 or false through their Specified properties. Those properties also drive the
 * private ShouldSerialize methods that protobuf-net checks before writing. Every assignment
 * through a property setter raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml;
using System.Xml.Serialization;
namespace Pb.CmnSys.SystemInfos
{
  [global::System.Serializable, ProtoContract(Name=@"LoginSessionInfo")]
  public partial class LoginSessionInfo : IExtensible, INotifyPropertyChanged
  {
    private global::Pb.CmnSys.Gid _session_gid;
    /// <summary>
    /// Nullable so that absence is tracked; the getter turns absence into 0.
    /// </summary>
    private ulong? _login_time_ms;
    private global::Pb.CmnSys.Login.ClientInfo _client_info;
    private global::Pb.CmnSys.Login.ServerInfo _server_info;
    private global::Pb.CmnSys.Login.UserInfo _user_info;
    private bool? _local_session;
    private IExtension extensionObject;

    public LoginSessionInfo() {}
  
    [ProtoMember(1, IsRequired = false, Name=@"session_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::Pb.CmnSys.Gid session_gid
    {
      get { return _session_gid; }
      set
      {
       _session_gid = value;
       OnPropertyChanged("session_gid");
      }
    }
  
    /// <summary>
    /// Written as a varint of the full unsigned 64-bit value; an absent value reads as 0, so 0
    /// means either unset or an explicit zero.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"login_time_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong login_time_ms
    {
      get { return _login_time_ms ?? default(ulong); }
      set { _login_time_ms = value; 
      OnPropertyChanged("login_time_ms");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool login_time_msSpecified { 
      get { return _login_time_ms != null; }
      // Example: with no time set, setting true stores 0 and marks field 2 for writing; with 1500
      // stored, setting false clears it back to absent.
      set { if (value == (_login_time_ms==null)) _login_time_ms = value ? this.login_time_ms : (ulong?)null; }
    }
    private bool ShouldSerializelogin_time_ms() { return login_time_msSpecified; }
    private void Resetlogin_time_ms() { login_time_msSpecified = false; }
  
    /// <summary>
    /// client_info, server_info and user_info are nested messages whose fields are defined by their
    /// own types; null in any of them means that field is not written.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"client_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::Pb.CmnSys.Login.ClientInfo client_info
    {
      get { return _client_info; }
      set
      {
       _client_info = value;
       OnPropertyChanged("client_info");
      }
    }
  
    [ProtoMember(4, IsRequired = false, Name=@"server_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::Pb.CmnSys.Login.ServerInfo server_info
    {
      get { return _server_info; }
      set
      {
       _server_info = value;
       OnPropertyChanged("server_info");
      }
    }
  
    [ProtoMember(5, IsRequired = false, Name=@"user_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::Pb.CmnSys.Login.UserInfo user_info
    {
      get { return _user_info; }
      set
      {
       _user_info = value;
       OnPropertyChanged("user_info");
      }
    }
  
    [ProtoMember(6, IsRequired = false, Name=@"local_session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool local_session
    {
      // An absent flag reads as false; local_sessionSpecified tells an unset flag from an explicit
      // false.
      get { return _local_session ?? default(bool); }
      set { _local_session = value; 
      OnPropertyChanged("local_session");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool local_sessionSpecified { 
      get { return _local_session != null; }
      set { if (value == (_local_session==null)) _local_session = value ? this.local_session : (bool?)null; }
    }
    private bool ShouldSerializelocal_session() { return local_sessionSpecified; }
    private void Resetlocal_session() { local_sessionSpecified = false; }
    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the event only when a handler is subscribed; the Specified setters and Reset methods
    /// do not go through it.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion
  
    /// <summary>
    /// Lets protobuf-net keep fields with undeclared numbers, creating the store only when
    /// createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
