/*
 * Records one height prediction for a target as a protobuf-net message. It holds the target's box
 * and pixel_box, its id, a rod center and height, an absolute error, a coefficient list, a
 * cnn_confidence, two target counts and a histogram status string. The message members box,
 * pixel_box and rod_center are plain references where null means absent. Each scalar uses a
 * nullable backing field with a Specified flag, a getter that falls back to 0 or "", and
 * ShouldSerializeX and ResetX hooks that protobuf-net finds by name. A scalar is therefore written
 * only after it has been assigned or its flag switched on.
 */
namespace Pb.Metadata.Annex {

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PredictedHeightDiagnostic")]
public class PredictedHeightDiagnostic : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
  public PredictedHeightDiagnostic() {}

  /// <summary>
  /// Null means no box; there is no Specified flag for message members.
  /// </summary>
  private Box _box = null;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"box", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public Box box
  {
    get { return _box; }
    set { _box = value; OnPropertyChanged("box"); }
  }

  private PixelBox _pixel_box = null;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pixel_box", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public PixelBox pixel_box
  {
    get { return _pixel_box; }
    set { _pixel_box = value; OnPropertyChanged("pixel_box"); }
  }

  private ulong? _target_id;
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong target_id
  {
    // Reads 0 when unset, so a target id of 0 is meaningful only when target_idSpecified is true.
    get { return _target_id ?? default(ulong); }
    set { _target_id = value; OnPropertyChanged("target_id"); }
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool target_idSpecified
  {
    get { return _target_id != null; }
    // Example: with the id unset, setting the flag true stores 0. After target_id = 42, setting
    // the flag false stores null, and target_id reads 0 again. Flag changes do not raise
    // PropertyChanged.
    set { if (value == (_target_id==null)) _target_id = value ? this.target_id : (ulong?)null; }
  }
  private bool ShouldSerializetarget_id() { return target_idSpecified; }
  private void Resettarget_id() { target_idSpecified = false; }

  /// <summary>
  /// Null until assigned; set independently of rod_height, so either may be present without the
  /// other.
  /// </summary>
  private Point _rod_center = null;
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rod_center", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public Point rod_center
  {
    get { return _rod_center; }
    set { _rod_center = value; OnPropertyChanged("rod_center"); }
  }

  private float? _rod_height;
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rod_height", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  [global::System.ComponentModel.DefaultValue(default(float))]
  public float rod_height
  {
    // Written as four fixed bytes; unset reads 0f, the same as an assigned 0f unless
    // rod_heightSpecified is checked.
    get { return _rod_height ?? default(float); }
    set { _rod_height = value; OnPropertyChanged("rod_height"); }
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool rod_heightSpecified
  {
    get { return _rod_height != null; }
    set { if (value == (_rod_height==null)) _rod_height = value ? this.rod_height : (float?)null; }
  }
  private bool ShouldSerializerod_height() { return rod_heightSpecified; }
  private void Resetrod_height() { rod_heightSpecified = false; }

  private float? _absolute_height_error;
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"absolute_height_error", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  [global::System.ComponentModel.DefaultValue(default(float))]
  public float absolute_height_error
  {
    // Stored as assigned; nothing here derives it from rod_height or the box, so it reflects only
    // the last assignment.
    get { return _absolute_height_error ?? default(float); }
    set { _absolute_height_error = value; OnPropertyChanged("absolute_height_error"); }
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool absolute_height_errorSpecified
  {
    get { return _absolute_height_error != null; }
    set { if (value == (_absolute_height_error==null)) _absolute_height_error = value ? this.absolute_height_error : (float?)null; }
  }
  private bool ShouldSerializeabsolute_height_error() { return absolute_height_errorSpecified; }
  private void Resetabsolute_height_error() { absolute_height_errorSpecified = false; }

    private readonly global::System.Collections.Generic.List<float> _coefficients = new global::System.Collections.Generic.List<float>();
    [global::ProtoBuf.ProtoMember(7, Name=@"coefficients", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> coefficients
    {
        // Coefficients keep list order through serialization. Their count is not fixed here, so an
        // empty list is valid and writes nothing.
        get { return _coefficients; }
    }
            
  private float? _cnn_confidence;
  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"cnn_confidence", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
  [global::System.ComponentModel.DefaultValue(default(float))]
  public float cnn_confidence
  {
    // Unset reads 0f; cnn_confidenceSpecified tells that apart from an assigned zero confidence.
    get { return _cnn_confidence ?? default(float); }
    set { _cnn_confidence = value; OnPropertyChanged("cnn_confidence"); }
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool cnn_confidenceSpecified
  {
    get { return _cnn_confidence != null; }
    set { if (value == (_cnn_confidence==null)) _cnn_confidence = value ? this.cnn_confidence : (float?)null; }
  }
  private bool ShouldSerializecnn_confidence() { return cnn_confidenceSpecified; }
  private void Resetcnn_confidence() { cnn_confidenceSpecified = false; }

  private ulong? _total_targets_in_frame;
  [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"total_targets_in_frame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong total_targets_in_frame
  {
    // Varint-encoded; unset reads 0, the same as a frame with no targets, so use
    // total_targets_in_frameSpecified to tell them apart.
    get { return _total_targets_in_frame ?? default(ulong); }
    set { _total_targets_in_frame = value; OnPropertyChanged("total_targets_in_frame"); }
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool total_targets_in_frameSpecified
  {
    get { return _total_targets_in_frame != null; }
    set { if (value == (_total_targets_in_frame==null)) _total_targets_in_frame = value ? this.total_targets_in_frame : (ulong?)null; }
  }
  private bool ShouldSerializetotal_targets_in_frame() { return total_targets_in_frameSpecified; }
  private void Resettotal_targets_in_frame() { total_targets_in_frameSpecified = false; }

  private ulong? _good_for_learning_targets;
  [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"good_for_learning_targets", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(ulong))]
  public ulong good_for_learning_targets
  {
    // Nothing here checks it against total_targets_in_frame; a value larger than the total is
    // stored and written as given.
    get { return _good_for_learning_targets ?? default(ulong); }
    set { _good_for_learning_targets = value; OnPropertyChanged("good_for_learning_targets"); }
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool good_for_learning_targetsSpecified
  {
    get { return _good_for_learning_targets != null; }
    set { if (value == (_good_for_learning_targets==null)) _good_for_learning_targets = value ? this.good_for_learning_targets : (ulong?)null; }
  }
  private bool ShouldSerializegood_for_learning_targets() { return good_for_learning_targetsSpecified; }
  private void Resetgood_for_learning_targets() { good_for_learning_targetsSpecified = false; }

  private string _histogram_status;
  [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"histogram_status", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string histogram_status
  {
    // An unset status reads "". An explicitly assigned "" keeps histogram_statusSpecified true and
    // is still written, while assigning null unsets the field and still raises PropertyChanged.
    get { return _histogram_status ?? ""; }
    set { _histogram_status = value; OnPropertyChanged("histogram_status"); }
  }

  [global::System.Xml.Serialization.XmlIgnore]
  [global::System.ComponentModel.Browsable(false)]
  public bool histogram_statusSpecified
  {
    get { return _histogram_status != null; }
    // Setting true on an unset status stores ""; setting false discards the current text.
    set { if (value == (_histogram_status==null)) _histogram_status = value ? this.histogram_status : (string)null; }
  }
  private bool ShouldSerializehistogram_status() { return histogram_statusSpecified; }
  private void Resethistogram_status() { histogram_statusSpecified = false; }

  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
  protected virtual void OnPropertyChanged(string propertyName)
    { if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
  
  /// <summary>
  /// Holds wire fields with unknown tags for round-tripping.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
