/*
 * Holds one cluster's description as a protocol buffer message that protobuf-net reads and writes
 * by field number, and reports each property assignment through PropertyChanged for bound views.
 * Scalar fields keep a nullable backing value, so a field that was never set, or never read from
 * the wire, can be told apart from one set to its default. Message-typed fields use null for
 * absence, and the repeated child_sites list belongs to the instance and is filled in place.
 * Fields with numbers this type does not declare are kept in the extension object, so they are
 * carried along when the message is read and written again.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
namespace Pb.CmnSys.SystemInfos
{
  [global::System.Serializable, ProtoContract(Name=@"ClusterInfo")]
  public partial class ClusterInfo : IExtensible, INotifyPropertyChanged
  {
    private global::Pb.CmnSys.Gid _cluster_gid;
    private string _name;
    /// <summary>
    /// Null means the field is absent; authenticated then reads false, and only
    /// authenticatedSpecified shows the difference.
    /// </summary>
    private bool? _authenticated;
    private global::Pb.CmnSys.Gid _alarm_cfg_server_id;
    private global::Pb.CmnSys.SystemInfos.GidInfo _parent_site;
    /// <summary>
    /// Created once and never replaced, so a reference obtained from child_sites stays valid;
    /// deserialization adds entries to this same list.
    /// </summary>
    private readonly List<global::Pb.CmnSys.SystemInfos.GidInfo> _child_sites = new List<global::Pb.CmnSys.SystemInfos.GidInfo>();
    private global::Pb.CmnSys.Gid _data_collection_id;
    private bool? _is_cloud_connected;
    /// <summary>
    /// Stores fields with undeclared numbers; stays null until GetExtensionObject creates it.
    /// </summary>
    private IExtension extensionObject;

    public ClusterInfo() {}
  
    /// <summary>
    /// Message field with no Specified companion: null stands for absent, and DefaultValue(null)
    /// marks null as the value that is not written.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"cluster_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::Pb.CmnSys.Gid cluster_gid
    {
      get { return _cluster_gid; }
      set
      {
       _cluster_gid = value;
       OnPropertyChanged("cluster_gid");
      }
    }
  
    [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      // An unset name reads as an empty string, not null, so the getter cannot detect absence;
      // nameSpecified is the test.
      get { return _name ?? ""; }
      // Assigning null makes the field absent again, and the event is raised on every assignment,
      // even when the value is unchanged.
      set { _name = value; 
      OnPropertyChanged("name");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nameSpecified { 
      get { return _name != null; }
      // Acts only when the request differs from the current state: with _name null, setting true
      // stores the getter's empty string and marks the field present; with a stored name, setting
      // false drops it to null; any other request changes nothing, and neither path raises
      // PropertyChanged.
      set { if (value == (_name == null)) _name = value ? this.name : (string)null; }
    }
    /// <summary>
    /// protobuf-net and the component model find ShouldSerializeX and ResetX by name, so these
    /// private methods decide whether field 2 is written and how it is cleared.
    /// </summary>
    private bool ShouldSerializename() { return nameSpecified; }
    private void Resetname() { nameSpecified = false; }
  
    [ProtoMember(3, IsRequired = false, Name=@"authenticated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool authenticated
    {
      get { return _authenticated ?? default(bool); }
      set { _authenticated = value; 
      OnPropertyChanged("authenticated");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool authenticatedSpecified { 
      get { return _authenticated != null; }
      set { if (value == (_authenticated==null)) _authenticated = value ? this.authenticated : (bool?)null; }
    }
    private bool ShouldSerializeauthenticated() { return authenticatedSpecified; }
    private void Resetauthenticated() { authenticatedSpecified = false; }
  
    [ProtoMember(4, IsRequired = false, Name=@"alarm_cfg_server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::Pb.CmnSys.Gid alarm_cfg_server_id
    {
      get { return _alarm_cfg_server_id; }
      set
      {
       _alarm_cfg_server_id = value;
       OnPropertyChanged("alarm_cfg_server_id");
      }
    }
  
    [ProtoMember(5, IsRequired = false, Name=@"parent_site", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::Pb.CmnSys.SystemInfos.GidInfo parent_site
    {
      get { return _parent_site; }
      set
      {
       _parent_site = value;
       OnPropertyChanged("parent_site");
      }
    }
  
    /// <summary>
    /// Repeated field with no setter: callers and the deserializer add to the list owned by this
    /// instance, and changes to its contents raise no PropertyChanged.
    /// </summary>
    [ProtoMember(6, Name=@"child_sites", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<global::Pb.CmnSys.SystemInfos.GidInfo> child_sites
    {
      get { return _child_sites; }
    }
  
    [ProtoMember(7, IsRequired = false, Name=@"data_collection_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public global::Pb.CmnSys.Gid data_collection_id
    {
      get { return _data_collection_id; }
      set
      {
       _data_collection_id = value;
       OnPropertyChanged("data_collection_id");
      }
    }
  
    [ProtoMember(8, IsRequired = false, Name=@"is_cloud_connected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_cloud_connected
    {
      // An absent value reads as false, the same as an explicit false; use
      // is_cloud_connectedSpecified to tell them apart.
      get { return _is_cloud_connected ?? default(bool); }
      set { _is_cloud_connected = value; 
      OnPropertyChanged("is_cloud_connected");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_cloud_connectedSpecified { 
      get { return _is_cloud_connected != null; }
      set { if (value == (_is_cloud_connected==null)) _is_cloud_connected = value ? this.is_cloud_connected : (bool?)null; }
    }
    private bool ShouldSerializeis_cloud_connected() { return is_cloud_connectedSpecified; }
    private void Resetis_cloud_connected() { is_cloud_connectedSpecified = false; }
    #region INotifyPropertyChanged Members

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises the event only when at least one handler is subscribed; being virtual, a derived type
    /// can observe or extend every notification.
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
    /// protobuf-net calls this to reach stored unknown fields; when createIfMissing is true, the
    /// first call creates the extension object and stores it through the ref.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
