/*
 * Identifies one server by an optional string id and attaches its Fingerprint as a protobuf-net
 * message; SiteFingerprint collects these in a list. The id uses nullable storage with a Specified
 * flag, so an empty id can still be told apart from a missing one. The fingerprint is a nested
 * message whose absence is plain null. Both setters raise PropertyChanged, but changes made inside
 * the nested Fingerprint do not.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.CmnSys.Licensing
{
  [Serializable, ProtoContract(Name=@"ServerFingerprint")]
  public class ServerFingerprint : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    public ServerFingerprint() {}
    
    private string _serverId;
    [ProtoMember(1, IsRequired = false, Name=@"serverId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string serverId
    {
      get { return _serverId ?? ""; }
      set { _serverId = value;
        OnPropertyChanged("serverId");
      }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool serverIdSpecified
    {
      get { return _serverId != null; }
      // Example: with _serverId null, setting serverIdSpecified to true stores "", which is then
      // serialized as an empty id. Setting it to true again does nothing.
      set { if (value == (_serverId == null)) _serverId = value ? this.serverId : (string)null; }
    }
    private bool ShouldSerializeserverId() { return serverIdSpecified; }
    private void ResetserverId() { serverIdSpecified = false; }

    private Fingerprint _fingerprint;
    [ProtoMember(2, IsRequired = false, Name=@"fingerprint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Fingerprint fingerprint
    {
      get { return _fingerprint; }
      set { _fingerprint = value;
        OnPropertyChanged("fingerprint");
      }
    }
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    public event PropertyChangedEventHandler PropertyChanged;
    
    private global::ProtoBuf.IExtension extensionObject;
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
