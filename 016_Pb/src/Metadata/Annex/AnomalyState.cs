/*
 * Holds learning progress and running averages as a protobuf-net message at field numbers 1 to 5.
 * These are three float averages, an unsigned progress value and a flag for whether reporting has
 * begun. Every field is optional and kept in a nullable backing field. The public property returns
 * 0, 0.0f or false when unset, and the Specified property with its ShouldSerialize and Reset twins
 * reports and clears presence. Setters raise PropertyChanged.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Metadata.Annex {
  [global::System.Serializable, ProtoContract(Name=@"AnomalyState")]
  public class AnomalyState : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// The nullable keeps an average that was never set apart from a real average of 0.0f. Check
    /// average_number_of_motionsSpecified before trusting a zero.
    /// </summary>
    private float? _average_number_of_motions = default(float?);
    [ProtoMember(1, IsRequired = false, Name=@"average_number_of_motions", DataFormat = DataFormat.FixedSize)]
    public float average_number_of_motions
    {
      get { return _average_number_of_motions ?? default(float); }
      set { _average_number_of_motions = value; this.OnPropertyChanged("average_number_of_motions"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool average_number_of_motionsSpecified
    {
      get { return _average_number_of_motions != null; }
      set { if (value == (_average_number_of_motions == null))_average_number_of_motions = value ? this.average_number_of_motions : (float?)null; }
    }
    private bool ShouldSerializeaverage_number_of_motions() { return average_number_of_motionsSpecified; }
    private void Resetaverage_number_of_motions() { average_number_of_motionsSpecified = false; }

    private uint? _learning_progress_of_current_activity_pattern_time = default(uint?);
    /// <summary>
    /// FixedSize writes this uint as four bytes whatever its value.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"learning_progress_of_current_activity_pattern_time", DataFormat = DataFormat.FixedSize)]
    public uint learning_progress_of_current_activity_pattern_time
    {
      get { return _learning_progress_of_current_activity_pattern_time ?? default(uint); }
      set { _learning_progress_of_current_activity_pattern_time = value; this.OnPropertyChanged("learning_progress_of_current_activity_pattern_time"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool learning_progress_of_current_activity_pattern_timeSpecified
    {
      get { return _learning_progress_of_current_activity_pattern_time != null; }
      set { if (value == (_learning_progress_of_current_activity_pattern_time == null))_learning_progress_of_current_activity_pattern_time = value ? this.learning_progress_of_current_activity_pattern_time : (uint?)null; }
    }
    private bool ShouldSerializelearning_progress_of_current_activity_pattern_time() { return learning_progress_of_current_activity_pattern_timeSpecified; }
    private void Resetlearning_progress_of_current_activity_pattern_time() { learning_progress_of_current_activity_pattern_timeSpecified = false; }

    /// <summary>
    /// For a flag the nullable matters most. A false from the getter can mean either that false was
    /// set or that the field is absent, and only has_anomaly_reporting_startedSpecified tells them
    /// apart.
    /// </summary>
    private bool? _has_anomaly_reporting_started = default(bool?);
    /// <summary>
    /// Default format encodes the bool as a varint of 0 or 1.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"has_anomaly_reporting_started", DataFormat = DataFormat.Default)]
    public bool has_anomaly_reporting_started
    {
      get { return _has_anomaly_reporting_started ?? default(bool); }
      set { _has_anomaly_reporting_started = value; this.OnPropertyChanged("has_anomaly_reporting_started"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool has_anomaly_reporting_startedSpecified
    {
      get { return _has_anomaly_reporting_started != null; }
      // Setting true on an unset flag stores false and marks it present. Setting false on a set
      // flag clears it, whatever value it held. No event is raised.
      set { if (value == (_has_anomaly_reporting_started == null))_has_anomaly_reporting_started = value ? this.has_anomaly_reporting_started : (bool?)null; }
    }
    private bool ShouldSerializehas_anomaly_reporting_started() { return has_anomaly_reporting_startedSpecified; }
    private void Resethas_anomaly_reporting_started() { has_anomaly_reporting_startedSpecified = false; }

    private float? _average_number_of_consistent_motions = default(float?);
    /// <summary>
    /// Readers match this value by field number 4, not by its place in the class, so renumbering
    /// breaks existing data.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"average_number_of_consistent_motions", DataFormat = DataFormat.FixedSize)]
    public float average_number_of_consistent_motions
    {
      get { return _average_number_of_consistent_motions ?? default(float); }
      set { _average_number_of_consistent_motions = value; this.OnPropertyChanged("average_number_of_consistent_motions"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool average_number_of_consistent_motionsSpecified
    {
      get { return _average_number_of_consistent_motions != null; }
      set { if (value == (_average_number_of_consistent_motions == null))_average_number_of_consistent_motions = value ? this.average_number_of_consistent_motions : (float?)null; }
    }
    /// <summary>
    /// Found by its name, so it must match the property. It leaves an unset average out when
    /// writing instead of sending 0.
    /// </summary>
    private bool ShouldSerializeaverage_number_of_consistent_motions() { return average_number_of_consistent_motionsSpecified; }
    private void Resetaverage_number_of_consistent_motions() { average_number_of_consistent_motionsSpecified = false; }

    private float? _average_number_of_cell_anomalies = default(float?);
    [ProtoMember(5, IsRequired = false, Name=@"average_number_of_cell_anomalies", DataFormat = DataFormat.FixedSize)]
    public float average_number_of_cell_anomalies
    {
      get { return _average_number_of_cell_anomalies ?? default(float); }
      set { _average_number_of_cell_anomalies = value; this.OnPropertyChanged("average_number_of_cell_anomalies"); }
    }
    [XmlIgnore]
    [Browsable(false)]
    public bool average_number_of_cell_anomaliesSpecified
    {
      get { return _average_number_of_cell_anomalies != null; }
      set { if (value == (_average_number_of_cell_anomalies == null))_average_number_of_cell_anomalies = value ? this.average_number_of_cell_anomalies : (float?)null; }
    }
    private bool ShouldSerializeaverage_number_of_cell_anomalies() { return average_number_of_cell_anomaliesSpecified; }
    private void Resetaverage_number_of_cell_anomalies() { average_number_of_cell_anomaliesSpecified = false; }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Raised with the property's own name on every set, even when the value is unchanged.
      if(PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // Wire fields this class does not recognise are kept here so they are written back out.
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
