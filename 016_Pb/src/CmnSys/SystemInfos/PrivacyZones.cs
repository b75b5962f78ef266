/*
 * Protobuf-net message wrapping a repeated list of PrivacyZone entries as field 1, with an
 * extension store for fields it does not declare.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;


namespace Pb.CmnSys.SystemInfos
{
  [Serializable, ProtoContract(Name=@"PrivacyZones")]
  public partial class PrivacyZones : IExtensible, INotifyPropertyChanged
  {
    public PrivacyZones() {}
    
    /// <summary>
    /// Has no setter, so code adds or removes zones on this one list. Changes to its contents raise
    /// no PropertyChanged.
    /// </summary>
    private readonly List<PrivacyZone> _privacy_zone = new List<PrivacyZone>();
    [global::ProtoBuf.ProtoMember(1, Name=@"privacy_zone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<PrivacyZone> privacy_zone
    {
      get { return _privacy_zone; }
    }
  
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if (PropertyChanged != null)
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private IExtension extensionObject;
  }
}
