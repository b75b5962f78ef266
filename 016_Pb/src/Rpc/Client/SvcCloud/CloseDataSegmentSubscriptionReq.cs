/*
 * Request that closes a data segment subscription, naming it by an optional subscription id string
 * in protobuf field 1. Whether the id is sent depends on the nullable backing field, read through
 * subscription_idSpecified and the ShouldSerialize and Reset hooks that protobuf-net calls by
 * name.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.Client.SvcCloud
{
  [Serializable]
  [ProtoContract(Name="CloseDataSegmentSubscriptionReq")]
  public class CloseDataSegmentSubscriptionReq : IExtensible, INotifyPropertyChanged
  {
    private string _subscription_id;
    [ProtoMember(1, IsRequired = false, Name="subscription_id", DataFormat = DataFormat.Default)]
    public string subscription_id
    {
      get { return _subscription_id ?? ""; }
      // Assigning null unsets the id and still raises PropertyChanged, so listeners see the clear;
      // an empty string counts as set and is sent.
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
