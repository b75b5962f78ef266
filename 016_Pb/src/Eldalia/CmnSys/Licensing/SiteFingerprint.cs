/*
 * Groups the fingerprints of several servers under one optional cluster id as a protobuf-net
 * message. The result is a tree: SiteFingerprint, ServerFingerprint, Fingerprint, CategoryEntry,
 * PropertyValue. The cluster id follows the nullable-with-Specified pattern, so only an assigned
 * id is written. serverFingerprints is a fixed list whose items protobuf-net appends in stream
 * order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.Licensing
{
  [Serializable, ProtoContract(Name=@"SiteFingerprint")]
  public class SiteFingerprint : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public SiteFingerprint() {}
    
    private string _clusterId;
    [ProtoMember(1, IsRequired = false, Name=@"clusterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clusterId
    {
      get { return _clusterId ?? ""; }
      set { _clusterId = value;
        OnPropertyChanged("clusterId");
      }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool clusterIdSpecified
    {
      get { return _clusterId != null; }
      set { if (value == (_clusterId == null)) _clusterId = value ? this.clusterId : (string)null; }
    }
    private bool ShouldSerializeclusterId() { return clusterIdSpecified; }
    /// <summary>
    /// Clears through the Specified property rather than storing "", so clusterId is left out of
    /// the output instead of being written as an empty string.
    /// </summary>
    private void ResetclusterId() { clusterIdSpecified = false; }
    private readonly List<ServerFingerprint> _serverFingerprints = new List<ServerFingerprint>();
    [ProtoMember(2, Name=@"serverFingerprints", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ServerFingerprint> serverFingerprints
    {
      get { return _serverFingerprints; }
    }
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    public event PropertyChangedEventHandler PropertyChanged;
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds fields read from the stream that this contract does not declare, so they can be
    /// written back out when the message is serialized again.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
