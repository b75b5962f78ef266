/*
 * Request that opens a data segment subscription, serialized by protobuf-net. It holds an optional
 * subscription id (field 1), a repeated list of DataSegmentSpec messages (field 2) and an optional
 * destination URL (field 3). Each of the two strings keeps a nullable backing field, read by a
 * Specified flag and by-name ShouldSerialize and Reset hooks. The list is always present and is
 * written one entry per element.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace Pb.Rpc.Client.SvcCloud
{
  [Serializable]
  [ProtoContract(Name="OpenDataSegmentSubscriptionReq")]
  public class OpenDataSegmentSubscriptionReq : IExtensible, INotifyPropertyChanged
  {
    private string _subscription_id;
    [ProtoMember(1, IsRequired = false, Name="subscription_id", DataFormat = DataFormat.Default)]
    public string subscription_id
    {
      get { return _subscription_id ?? ""; }
      set { _subscription_id = value; OnPropertyChanged("subscription_id"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool subscription_idSpecified
    {
      get { return _subscription_id != null; }
      set { if (value == (_subscription_id== null)) _subscription_id = value ? subscription_id : null; }
    }

    private bool ShouldSerializesubscription_id() { return subscription_idSpecified; }
    private void Resetsubscription_id() { subscription_idSpecified = false; }

    /// <summary>
    /// The list is created once and exposed without a setter, so protobuf-net fills this instance
    /// on read and callers add to it in place. Adding or removing items raises no PropertyChanged.
    /// </summary>
    private readonly List<Pb.CmnSys.Cloud.DataSegmentSpec> _data_segment_specs = new List<Pb.CmnSys.Cloud.DataSegmentSpec>();
    /// <summary>
    /// An empty list writes nothing, and a list of three specs writes field 2 three times.
    /// </summary>
    [ProtoMember(2, Name="data_segment_specs", DataFormat = DataFormat.Default)]
    public List<Pb.CmnSys.Cloud.DataSegmentSpec> data_segment_specs => _data_segment_specs;

    private string _destination_url;
    [ProtoMember(3, IsRequired = false, Name="destination_url", DataFormat = DataFormat.Default)]
    public string destination_url
    {
      // An unset URL reads as "" yet is not sent.
      get { return _destination_url ?? ""; }
      set { _destination_url = value; OnPropertyChanged("destination_url"); }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool destination_urlSpecified
    {
      get { return _destination_url != null; }
      set { if (value == (_destination_url== null)) _destination_url = value ? destination_url : null; }
    }

    private bool ShouldSerializedestination_url() { return destination_urlSpecified; }
    private void Resetdestination_url() { destination_urlSpecified = false; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      var handler = PropertyChanged;
      if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
    }
    #region IExtensible

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
     => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    #endregion
  }

}
