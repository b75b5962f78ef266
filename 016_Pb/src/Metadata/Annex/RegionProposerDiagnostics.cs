/*
 * Wraps the list of proposed regions from one pass as a protobuf-net message, repeated at tag 1.
 * ObjectDetectionDiagnostics nests it at tag 2, and the list is created empty and filled in place.
 */
namespace Pb.Metadata.Annex {

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RegionProposerDiagnostics")]
public class RegionProposerDiagnostics : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
  public RegionProposerDiagnostics() {}

    /// <summary>
    /// Entries keep insertion order on the wire, and an empty list writes no tag-1 fields.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProposedRegionDiagnostic> _proposed_regions = new global::System.Collections.Generic.List<ProposedRegionDiagnostic>();
    [global::ProtoBuf.ProtoMember(1, Name=@"proposed_regions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProposedRegionDiagnostic> proposed_regions
    {
        get { return _proposed_regions; }
    }

  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
  protected virtual void OnPropertyChanged(string propertyName)
    { if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
