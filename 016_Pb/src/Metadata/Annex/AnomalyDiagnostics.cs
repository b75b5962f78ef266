/*
 * Groups anomaly data into one protobuf-net message, matched on the wire by field numbers 1 to 4.
 * It holds optional AnomalyState, AnomalyFrameData and AutoIntervalClusteringState sub-messages
 * and a repeated list of LearnedStatistics. Setting any of the three single-message properties
 * raises PropertyChanged. The list has no setter and is filled in place.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.Metadata.Annex {
  [global::System.Serializable, ProtoContract(Name=@"AnomalyDiagnostics")]
  public class AnomalyDiagnostics : IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// A null reference means field 1 is absent and is not written, so reference fields need no
    /// separate Specified flag.
    /// </summary>
    private AnomalyState _anomaly_state = default(AnomalyState);
    [ProtoMember(1, IsRequired = false, Name=@"anomaly_state", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AnomalyState anomaly_state
    {
      get { return _anomaly_state; }
      set { _anomaly_state = value; this.OnPropertyChanged("anomaly_state"); }
    }

    private AnomalyFrameData _anomaly_frame_data = default(AnomalyFrameData);
    [ProtoMember(2, IsRequired = false, Name=@"anomaly_frame_data", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AnomalyFrameData anomaly_frame_data
    {
      get { return _anomaly_frame_data; }
      set { _anomaly_frame_data = value; this.OnPropertyChanged("anomaly_frame_data"); }
    }

    /// <summary>
    /// The list is readonly and created up front, so the property is never null. Deserialization
    /// adds decoded items to this same list. Adding or removing items raises no PropertyChanged.
    /// </summary>
    private readonly List<LearnedStatistics> _learned_statistics_collection = new List<LearnedStatistics>();
    [ProtoMember(3, Name=@"learned_statistics_collection", DataFormat = DataFormat.Default)]
    public List<LearnedStatistics> learned_statistics_collection
    {
      get { return _learned_statistics_collection; }
    }

    private AutoIntervalClusteringState _auto_interval_clustering_state = default(AutoIntervalClusteringState);
    [ProtoMember(4, IsRequired = false, Name=@"auto_interval_clustering_state", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AutoIntervalClusteringState auto_interval_clustering_state
    {
      get { return _auto_interval_clustering_state; }
      set { _auto_interval_clustering_state = value; this.OnPropertyChanged("auto_interval_clustering_state"); }
    }
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Fires on every setter call, even when the new value equals the old one.
      if(PropertyChanged != null) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      // Keeps fields read from the wire that match no member, so they can be written back out on
      // the next serialize. The store is created only when createIfMissing is true.
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
