/*
 * Defines a protobuf-net message that holds one server's cluster record under field numbers 1 to
 * 10: byte-array ids, a token and a key, a 64-bit generation, server and cluster names, a nested
 * VersionGv, an idClock and a data collection id. Each optional scalar, string and byte-array
 * member is paired with a Specified flag and ShouldSerialize/Reset methods, so serializers can
 * tell an absent field from a zero, empty or null one. Each property setter raises
 * PropertyChanged. Fields the contract does not list are kept in the extension object and written
 * back out on re-serialization.
 */
namespace Pb.CmnServ.Cluster
{
  /// <summary>
  /// Name sets the message name protobuf-net uses in a schema. The ProtoMember numbers, not member
  /// order, decide the wire layout, so renumbering a member breaks compatibility with data already
  /// written or sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClusterInfo")]
  public class ClusterInfo : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private byte[] _serverUuid;
    /// <summary>
    /// Field 1 is a length-delimited bytes field. IsRequired = false lets a message without it
    /// deserialize, leaving the property null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"serverUuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] serverUuid
    {
      get { return _serverUuid; }
      set { _serverUuid = value; OnPropertyChanged("serverUuid"); }
    }
    /// <summary>
    /// XmlIgnore keeps the flag out of XML output and Browsable(false) hides it in property grids.
    /// XmlSerializer and protobuf-net both treat the Name+Specified pair as the presence switch for
    /// serverUuid.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool serverUuidSpecified
    {
      // For a byte array, presence is just a non-null reference, so a zero-length array still
      // counts as present.
      get { return serverUuid != null; }
      set
      {
        // valueIsNull is true when the requested state differs from the current one. Passing false
        // while an array is set clears it to null through the property, which raises
        // PropertyChanged.
        bool valueIsNull = value == (serverUuid == null);
        if(valueIsNull) serverUuid = value ? this.serverUuid : default;
      }
    }

    /// <summary>
    /// protobuf-net calls ShouldSerialize&lt;Member&gt; before writing, so a null serverUuid is
    /// left off the wire.
    /// </summary>
    private bool ShouldSerializeserverUuid() { return serverUuidSpecified; }
    /// <summary>
    /// Reset&lt;Member&gt; is the ComponentModel reset hook; it clears the value by routing through
    /// the Specified setter.
    /// </summary>
    private void ResetserverUuid() { serverUuidSpecified = false; }

    private byte[] _clusterId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clusterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] clusterId
    {
      get { return _clusterId; }
      set { _clusterId = value; OnPropertyChanged("clusterId"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clusterIdSpecified
    {
      get { return clusterId != null; }
      set
      {
        bool valueIsNull = value == (clusterId == null);
        if(valueIsNull) clusterId = value ? this.clusterId : default;
      }
    }

    private bool ShouldSerializeclusterId() { return clusterIdSpecified; }
    private void ResetclusterId() { clusterIdSpecified = false; }

    private byte[] _clusterToken;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"clusterToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] clusterToken
    {
      get { return _clusterToken; }
      set { _clusterToken = value; OnPropertyChanged("clusterToken"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clusterTokenSpecified
    {
      get { return clusterToken != null; }
      set
      {
        bool valueIsNull = value == (clusterToken == null);
        if(valueIsNull) clusterToken = value ? this.clusterToken : default;
      }
    }

    private bool ShouldSerializeclusterToken() { return clusterTokenSpecified; }
    private void ResetclusterToken() { clusterTokenSpecified = false; }

    private byte[] _clusterMasterKey;
    /// <summary>
    /// The setter keeps the caller's array reference, so later edits to that array's contents
    /// appear in the next serialization without raising PropertyChanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"clusterMasterKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] clusterMasterKey
    {
      get { return _clusterMasterKey; }
      set { _clusterMasterKey = value; OnPropertyChanged("clusterMasterKey"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clusterMasterKeySpecified
    {
      get { return clusterMasterKey != null; }
      set
      {
        bool valueIsNull = value == (clusterMasterKey == null);
        if(valueIsNull) clusterMasterKey = value ? this.clusterMasterKey : default;
      }
    }

    private bool ShouldSerializeclusterMasterKey() { return clusterMasterKeySpecified; }
    private void ResetclusterMasterKey() { clusterMasterKeySpecified = false; }

    private ulong? _generation;
    /// <summary>
    /// TwosComplement encodes generation as a plain varint, so small values take few bytes. The
    /// nullable backing field records whether a value was ever set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"generation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong generation
    {
      // Reads as 0 when the field was never set or read; only generationSpecified tells that apart
      // from an explicit 0.
      get { return _generation ?? default; }
      set { _generation = value; OnPropertyChanged("generation"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool generationSpecified
    {
      get { return _generation != null; }
      // Setting true while unset stores the current value, 0, as an explicit zero that will be
      // written; setting false drops it to null. Both write the field directly, so unlike the
      // property setter they raise no PropertyChanged.
      set { if(value == (_generation == null)) _generation = value ? this.generation : (ulong?)null; }
    }

    private bool ShouldSerializegeneration() { return generationSpecified; }
    private void Resetgeneration() { generationSpecified = false; }

    private string _serverName;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string serverName
    {
      // Never returns null: an unset name reads as the empty string, which is why the flag below
      // tests the field and not this property.
      get { return _serverName ?? ""; }
      set { _serverName = value; OnPropertyChanged("serverName"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool serverNameSpecified
    {
      get { return _serverName != null; }
      set
      {
        bool valueIsNull = value == (_serverName == null);
        // Turning the flag on for an unset name stores "" (the getter's fallback), so an empty
        // string is written. Turning it off nulls the field. Neither raises an event.
        if(valueIsNull) _serverName = value ? this.serverName : default(string);
      }
    }

    private bool ShouldSerializeserverName() { return serverNameSpecified; }
    private void ResetserverName() { serverNameSpecified = false; }

    private string _clusterName;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"clusterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clusterName
    {
      get { return _clusterName ?? ""; }
      set { _clusterName = value; OnPropertyChanged("clusterName"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool clusterNameSpecified
    {
      get { return _clusterName != null; }
      set
      {
        bool valueIsNull = value == (_clusterName == null);
        if(valueIsNull) _clusterName = value ? this.clusterName : default(string);
      }
    }

    private bool ShouldSerializeclusterName() { return clusterNameSpecified; }
    private void ResetclusterName() { clusterNameSpecified = false; }

    private byte[] _idClock;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"idClock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] idClock
    {
      get { return _idClock; }
      set { _idClock = value; OnPropertyChanged("idClock"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idClockSpecified
    {
      get { return idClock != null; }
      set
      {
        bool valueIsNull = value == (idClock == null);
        if(valueIsNull) idClock = value ? this.idClock : default;
      }
    }

    private bool ShouldSerializeidClock() { return idClockSpecified; }
    private void ResetidClock() { idClockSpecified = false; }

    private Pb.CmnSys.VersionGv _joinedVersion;
    /// <summary>
    /// This nested message has no Specified flag: presence is a non-null reference, and
    /// DefaultValue(null) marks null as the value to leave out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"joinedVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Pb.CmnSys.VersionGv joinedVersion
    {
      get { return _joinedVersion; }
      set { _joinedVersion = value; OnPropertyChanged("joinedVersion"); }
    }

    private byte[] _dataCollectionId;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"dataCollectionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] dataCollectionId
    {
      get { return _dataCollectionId; }
      set { _dataCollectionId = value; OnPropertyChanged("dataCollectionId"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dataCollectionIdSpecified
    {
      get { return dataCollectionId != null; }
      set
      {
        bool valueIsNull = value == (dataCollectionId == null);
        if(valueIsNull) dataCollectionId = value ? this.dataCollectionId : default;
      }
    }

    private bool ShouldSerializedataCollectionId() { return dataCollectionIdSpecified; }
    private void ResetdataCollectionId() { dataCollectionIdSpecified = false; }

    /// <summary>
    /// Raised by every property setter, even when the new value equals the old one.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        // When no handler is attached, no event args object is allocated.
        if(PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// protobuf-net creates this lazily to hold fields whose numbers the class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so only IExtensible callers reach it. With
    /// createIfMissing false it returns whatever is stored, which is null when no unknown fields
    /// were read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
