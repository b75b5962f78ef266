/*
 * Carries one free-form diagnostic record as a protobuf-net contract: an optional AnnotatedObject
 * at tag 1, plus three repeated value lists. The lists hold unsigned integers at tag 2, floats at
 * tag 3 and strings at tag 4. The lists are created with the object and exposed getter-only, so
 * callers and the deserializer add to them in place. Only replacing annotated_object raises
 * PropertyChanged.
 */
namespace Pb.Metadata.Annex {

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AdHocDiagnostics")]
public class AdHocDiagnostics : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
  public AdHocDiagnostics() {}

  /// <summary>
  /// Null means the message is absent, and there is no Specified flag for it, so a null check is
  /// the only presence test.
  /// </summary>
  private AnnotatedObject _annotated_object = null;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"annotated_object", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public AnnotatedObject annotated_object
  {
    get { return _annotated_object; }
    set { _annotated_object = value; OnPropertyChanged("annotated_object"); }
  }

    /// <summary>
    /// TwosComplement writes each value as a plain varint, so a small count such as 3 takes one
    /// byte while a value near ulong.MaxValue takes ten.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _integers = new global::System.Collections.Generic.List<ulong>();
    [global::ProtoBuf.ProtoMember(2, Name=@"integers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> integers
    {
        get { return _integers; }
    }
            
    /// <summary>
    /// FixedSize writes each float as four bytes whatever its value.
    /// </summary>
    private readonly global::System.Collections.Generic.List<float> _floats = new global::System.Collections.Generic.List<float>();
    [global::ProtoBuf.ProtoMember(3, Name=@"floats", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> floats
    {
        get { return _floats; }
    }
            
    private readonly global::System.Collections.Generic.List<string> _strings = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(4, Name=@"strings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> strings
    {
        get { return _strings; }
    }
            
  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
  /// <summary>
  /// Raised only from the annotated_object setter; adding to, removing from or clearing the lists
  /// does not notify.
  /// </summary>
  protected virtual void OnPropertyChanged(string propertyName)
    { if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
  
  /// <summary>
  /// Created lazily by protobuf-net to hold fields read from the wire that match no tag here, so
  /// they survive a read-then-write round trip.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
