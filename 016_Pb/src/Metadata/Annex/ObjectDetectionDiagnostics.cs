/*
 * Collects the per-frame diagnostics of an object-detection pipeline into one protobuf-net
 * message. The members carrying ProtoMember tags are nested messages, each null until assigned:
 * region proposer and camera calibrator diagnostics at tags 2 and 3, three motion matrices at 13
 * to 15 and umeta_diagnostics at 25. The remaining members are getter-only lists created empty
 * with the object, holding Object, AnnotatedObject, ExtraTargetDiagnostics and AdHocDiagnostics
 * items and ulong ids. Only assigning a nested-message property raises PropertyChanged; filling a
 * list does not.
 */
namespace Pb.Metadata.Annex {

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ObjectDetectionDiagnostics")]
public class ObjectDetectionDiagnostics : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
{
  public ObjectDetectionDiagnostics() {}

    /// <summary>
    /// Created once with the object and never replaced; callers add items in place, since there is
    /// no setter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Object> _detected_objects = new global::System.Collections.Generic.List<Object>();
    public global::System.Collections.Generic.List<Object> detected_objects
    {
        get { return _detected_objects; }
    }

  /// <summary>
  /// Null until assigned, and message members have no Specified flag, so test for null before
  /// reading proposed_regions through it.
  /// </summary>
  private RegionProposerDiagnostics _region_proposer_diagnostics = null;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"region_proposer_diagnostics", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public RegionProposerDiagnostics region_proposer_diagnostics
  {
    get { return _region_proposer_diagnostics; }
    set { _region_proposer_diagnostics = value; OnPropertyChanged("region_proposer_diagnostics"); }
  }

  /// <summary>
  /// When present, its predicted_heights list carries the PredictedHeightDiagnostic entries.
  /// </summary>
  private CameraCalibratorDiagnostics _camera_calibrator_diagnostics = null;
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"camera_calibrator_diagnostics", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public CameraCalibratorDiagnostics camera_calibrator_diagnostics
  {
    get { return _camera_calibrator_diagnostics; }
    set { _camera_calibrator_diagnostics = value; OnPropertyChanged("camera_calibrator_diagnostics"); }
  }

    /// <summary>
    /// Each Object list here is a separate collection; adding an item to one does not place it in
    /// any other.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Object> _predicted_objects = new global::System.Collections.Generic.List<Object>();
    public global::System.Collections.Generic.List<Object> predicted_objects
    {
        get { return _predicted_objects; }
    }
            
    /// <summary>
    /// Ids use the same ulong width as the target_id and region_id fields of
    /// PredictedHeightDiagnostic and AnnotatedObject.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _special_target_ids = new global::System.Collections.Generic.List<ulong>();
    public global::System.Collections.Generic.List<ulong> special_target_ids
    {
        get { return _special_target_ids; }
    }

    private readonly global::System.Collections.Generic.List<Object> _preliminary_face_detections = new global::System.Collections.Generic.List<Object>();
    public global::System.Collections.Generic.List<Object> preliminary_face_detections
    {
        get { return _preliminary_face_detections; }
    }
            
    private readonly global::System.Collections.Generic.List<Object> _final_face_detections = new global::System.Collections.Generic.List<Object>();
    public global::System.Collections.Generic.List<Object> final_face_detections
    {
        get { return _final_face_detections; }
    }
            
    private readonly global::System.Collections.Generic.List<Object> _cnn_face_detections = new global::System.Collections.Generic.List<Object>();
    public global::System.Collections.Generic.List<Object> cnn_face_detections
    {
        get { return _cnn_face_detections; }
    }
            
    private readonly global::System.Collections.Generic.List<Object> _kalman_predicted_boxes = new global::System.Collections.Generic.List<Object>();
    public global::System.Collections.Generic.List<Object> kalman_predicted_boxes
    {
        get { return _kalman_predicted_boxes; }
    }
            
    private readonly global::System.Collections.Generic.List<Object> _filtered_background_detections = new global::System.Collections.Generic.List<Object>();
    public global::System.Collections.Generic.List<Object> filtered_background_detections
    {
        get { return _filtered_background_detections; }
    }
            
  /// <summary>
  /// Each of the three motion matrices is a Matrix of Rows of Elements, so a cell is read as
  /// filtered_motion.rows[r].elements[c]. Reading one before assignment yields null, and
  /// dereferencing it throws NullReferenceException.
  /// </summary>
  private Matrix _filtered_motion = null;
  [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"filtered_motion", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public Matrix filtered_motion
  {
    get { return _filtered_motion; }
    set { _filtered_motion = value; OnPropertyChanged("filtered_motion"); }
  }

  private Matrix _categorized_motion = null;
  [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"categorized_motion", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public Matrix categorized_motion
  {
    get { return _categorized_motion; }
    set { _categorized_motion = value; OnPropertyChanged("categorized_motion"); }
  }

  private Matrix _background_cells_updated = null;
  [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"background_cells_updated", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public Matrix background_cells_updated
  {
    get { return _background_cells_updated; }
    set { _background_cells_updated = value; OnPropertyChanged("background_cells_updated"); }
  }

    /// <summary>
    /// Each AnnotatedObject pairs an Object with optional text, region_id and cnn_confidence, any
    /// of which may be unset and then read as "" or 0.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AnnotatedObject> _filtered_out_targets = new global::System.Collections.Generic.List<AnnotatedObject>();
    public global::System.Collections.Generic.List<AnnotatedObject> filtered_out_targets
    {
        get { return _filtered_out_targets; }
    }
            
    private readonly global::System.Collections.Generic.List<AnnotatedObject> _annotated_detected_objects = new global::System.Collections.Generic.List<AnnotatedObject>();
    public global::System.Collections.Generic.List<AnnotatedObject> annotated_detected_objects
    {
        get { return _annotated_detected_objects; }
    }
            
    private readonly global::System.Collections.Generic.List<ExtraTargetDiagnostics> _extra_target_diagnostics = new global::System.Collections.Generic.List<ExtraTargetDiagnostics>();
    public global::System.Collections.Generic.List<ExtraTargetDiagnostics> extra_target_diagnostics
    {
        get { return _extra_target_diagnostics; }
    }
            
    private readonly global::System.Collections.Generic.List<Object> _matched_face_detections = new global::System.Collections.Generic.List<Object>();
    public global::System.Collections.Generic.List<Object> matched_face_detections
    {
        get { return _matched_face_detections; }
    }
            
    private readonly global::System.Collections.Generic.List<AnnotatedObject> _detailed_reported_targets = new global::System.Collections.Generic.List<AnnotatedObject>();
    public global::System.Collections.Generic.List<AnnotatedObject> detailed_reported_targets
    {
        get { return _detailed_reported_targets; }
    }
            
    /// <summary>
    /// Each AdHocDiagnostics entry is a self-contained record with its own integer, float and
    /// string lists plus an optional AnnotatedObject.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AdHocDiagnostics> _ad_hoc_diagnostics = new global::System.Collections.Generic.List<AdHocDiagnostics>();
    public global::System.Collections.Generic.List<AdHocDiagnostics> ad_hoc_diagnostics
    {
        get { return _ad_hoc_diagnostics; }
    }
            
    /// <summary>
    /// Kept in insertion order; nothing here removes duplicates, so the same id may appear more
    /// than once.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _updated_best_face_ids = new global::System.Collections.Generic.List<ulong>();
    public global::System.Collections.Generic.List<ulong> updated_best_face_ids
    {
        get { return _updated_best_face_ids; }
    }
            
  /// <summary>
  /// Null until assigned, like the other nested-message members; the setter raises PropertyChanged
  /// with the name "umeta_diagnostics".
  /// </summary>
  private UmetaDiagnostics _umeta_diagnostics = null;
  [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"umeta_diagnostics", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  public UmetaDiagnostics umeta_diagnostics
  {
    get { return _umeta_diagnostics; }
    set { _umeta_diagnostics = value; OnPropertyChanged("umeta_diagnostics"); }
  }

    private readonly global::System.Collections.Generic.List<Object> _cnn_gun_detections = new global::System.Collections.Generic.List<Object>();
    public global::System.Collections.Generic.List<Object> cnn_gun_detections
    {
        get { return _cnn_gun_detections; }
    }
            
  public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
  /// <summary>
  /// Raised only by the six nested-message setters, never by list changes.
  /// </summary>
  protected virtual void OnPropertyChanged(string propertyName)
    { if(PropertyChanged != null) PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
  
  /// <summary>
  /// Holds wire fields with unknown tags so they are kept when the message is written again.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
