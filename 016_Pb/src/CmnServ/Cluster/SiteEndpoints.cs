/*
 * Lists a site's TCP endpoints as repeated MetaEndpointStr messages in field 1. Its own code never
 * raises PropertyChanged, and unknown fields are kept through the extension object.
 */
namespace Pb.CmnServ.Cluster
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SiteEndpoints")]
  public class SiteEndpoints : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Elements are written and read in list order, so positions survive a round trip. An empty
    /// list sends no field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.Net.MetaEndpointStr> _tcpEndpoints = new global::System.Collections.Generic.List<Pb.Net.MetaEndpointStr>();
    [global::ProtoBuf.ProtoMember(1, Name=@"tcpEndpoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.Net.MetaEndpointStr> tcpEndpoints
    {
      get { return _tcpEndpoints; }
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
