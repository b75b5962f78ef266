/*
 * Wraps a repeated list of consistency GetEntriesRsp messages as field 1 of a protobuf-net
 * message, with the same PropertyChanged and unknown-field plumbing as the cluster messages. No
 * member of this class calls OnPropertyChanged.
 */
namespace Pb.CmnServ.Cluster
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClusterMergeData")]
  public class ClusterMergeData : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// The list is created once and has no setter. Deserialization appends to it, and an empty list
    /// writes nothing, so an absent field and an empty list read the same.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Pb.CmnServ.Consistency.GetEntriesRsp> _consistency_entries = new global::System.Collections.Generic.List<Pb.CmnServ.Consistency.GetEntriesRsp>();
    [global::ProtoBuf.ProtoMember(1, Name=@"consistency_entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Pb.CmnServ.Consistency.GetEntriesRsp> consistency_entries
    {
      get { return _consistency_entries; }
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
