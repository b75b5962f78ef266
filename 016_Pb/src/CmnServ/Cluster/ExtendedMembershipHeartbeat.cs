/*
 * Heartbeat message whose only content is a repeated list of cluster Gids in field 1. Having no
 * scalar fields, the class's own code never calls OnPropertyChanged, so the event does not fire
 * from here.
 */
namespace Pb.CmnServ.Cluster
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtendedMembershipHeartbeat")]
  public class ExtendedMembershipHeartbeat : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Deserialization appends each Gid to this list; a heartbeat with an empty list and one with
    /// no field 1 look the same.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnSys.Gid> _cluster_gids = new global::System.Collections.Generic.List<Pb.CmnSys.Gid>();
    [global::ProtoBuf.ProtoMember(1, Name=@"cluster_gids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnSys.Gid> cluster_gids
    {
      get { return _cluster_gids; }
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
