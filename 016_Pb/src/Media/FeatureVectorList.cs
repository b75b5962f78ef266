/*
 * Wraps a single repeated field, number 1, of FeatureVector messages for protobuf-net, with the
 * same PropertyChanged and extension plumbing as the other messages, though no member here raises
 * PropertyChanged.
 */
namespace Pb.Media
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FeatureVectorList")]
  public class FeatureVectorList : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    /// <summary>
    /// Readonly and get-only, so deserialization appends into this list and callers fill it in
    /// place. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Pb.Media.FeatureVector> _featureVectors = new global::System.Collections.Generic.List<global::Pb.Media.FeatureVector>();
    [global::ProtoBuf.ProtoMember(1, Name=@"featureVectors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Pb.Media.FeatureVector> featureVectors
    {
      get { return _featureVectors; }
    }
  
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
