/*
 * Gathers election status into one protobuf-net message: the elected server's id bytes, an
 * is_local flag, this server's own State entry, the shared ElectionAccessControlState and the site
 * master server's id bytes. The byte-array and bool fields track presence through their backing
 * fields and are written only when set. The two message fields are absent when null. Every setter
 * raises PropertyChanged, even when the value is unchanged.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnServ.AccessControl
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElectionAccessControlStatus")]
  public class ElectionAccessControlStatus : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private byte[] _elected_server_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"elected_server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] elected_server_id
    {
      // An unset value reads as null. An empty array assigned here still counts as present and is
      // written as an empty field 1.
      get { return _elected_server_id ?? null; }
      set { _elected_server_id = value; OnPropertyChanged("elected_server_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool elected_server_idSpecified
    {
      get { return _elected_server_id != null; }
      // Only assigning an array makes this field present; setting the flag true while unset keeps
      // it null.
      set { if (value == (_elected_server_id == null)) _elected_server_id = value ? elected_server_id : null; }
    }
    private bool ShouldSerializeelected_server_id() { return elected_server_idSpecified; }
    private void Resetelected_server_id() { elected_server_idSpecified = false; }

    private bool? _is_local;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_local", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_local
    {
      get { return _is_local ?? default(bool); }
      set { _is_local = value; OnPropertyChanged("is_local"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_localSpecified
    {
      get { return _is_local != null; }
      // Setting true on an unset field stores false, so field 2 is then written as false. Setting
      // false clears the field. Repeating the current state does nothing.
      set { if (value == (_is_local == null)) _is_local = value ? is_local : (bool?)null; }
    }
    private bool ShouldSerializeis_local() { return is_localSpecified; }
    private void Resetis_local() { is_localSpecified = false; }

    private ElectionAccessControlState.State _local_election_data;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"local_election_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ElectionAccessControlState.State local_election_data
    {
      get { return _local_election_data; }
      set { _local_election_data = value; OnPropertyChanged("local_election_data"); }
    }

    /// <summary>
    /// Null means field 4 is absent. When set, its whole list of State entries is nested inside
    /// this message alongside the single local_election_data entry.
    /// </summary>
    private ElectionAccessControlState _shared_election_data;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shared_election_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ElectionAccessControlState shared_election_data
    {
      get { return _shared_election_data; }
      set { _shared_election_data = value; OnPropertyChanged("shared_election_data"); }
    }

    private byte[] _site_master_server_id;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"site_master_server_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] site_master_server_id
    {
      get { return _site_master_server_id ?? null; }
      set { _site_master_server_id = value; OnPropertyChanged("site_master_server_id"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool site_master_server_idSpecified
    {
      get { return _site_master_server_id != null; }
      // The same rule as elected_server_idSpecified: setting true while unset leaves the field
      // null.
      set { if (value == (_site_master_server_id == null)) _site_master_server_id = value ? site_master_server_id : null; }
    }
    /// <summary>
    /// Returns the presence flag, so protobuf-net writes field 5 only while the array reference is
    /// non-null.
    /// </summary>
    private bool ShouldSerializesite_master_server_id() { return site_master_server_idSpecified; }
    private void Resetsite_master_server_id() { site_master_server_idSpecified = false; }

    #region INotifyPropertyChanged Members
    public event PropertyChangedEventHandler PropertyChanged;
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
