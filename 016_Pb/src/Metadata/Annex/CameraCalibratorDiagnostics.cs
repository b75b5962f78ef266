/*
 * Groups the height-prediction records of one pass into a single protobuf-net message, a repeated
 * PredictedHeightDiagnostic list at tag 1. The list is readonly and created empty, so
 * deserialization and callers fill it in place, and an empty list writes nothing.
 */
namespace Pb.Metadata.Annex {

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CameraCalibratorDiagnostics")]
public class CameraCalibratorDiagnostics : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
  public CameraCalibratorDiagnostics() {}

    /// <summary>
    /// The field is readonly with no setter, so resetting it means calling Clear rather than
    /// assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PredictedHeightDiagnostic> _predicted_heights = new global::System.Collections.Generic.List<PredictedHeightDiagnostic>();
    [global::ProtoBuf.ProtoMember(1, Name=@"predicted_heights", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PredictedHeightDiagnostic> predicted_heights
    {
        get { return _predicted_heights; }
    }

  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
  protected virtual void OnPropertyChanged(string propertyName)
    { if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
