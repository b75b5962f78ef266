/*
 * Pairs a site's cluster identifier with its WAN/LAN setting as a protobuf-net contract that
 * notifies listeners on every property set. The setting keeps presence in a nullable field. When
 * it is unset, the getter reports LAN but nothing is written for field 2, so a reader of such a
 * message also sees LAN.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnClient
{
  /// <summary>
  /// A site identifier (gid) and lan/wan status
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WanLanTuple")]
  public class WanLanTuple : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    private global::Pb.CmnSys.Gid _cluster_gid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cluster_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::Pb.CmnSys.Gid cluster_gid
    {
      get { return _cluster_gid; }
      set { _cluster_gid = value; OnPropertyChanged("cluster_gid"); }
    }

    private WanLanSetting? _wan_lan_setting;
    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"wan_lan_setting", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(WanLanSetting.WAN_LAN_SETTING_LAN)]
    public WanLanSetting wan_lan_setting
    {
      get { return _wan_lan_setting ?? WanLanSetting.WAN_LAN_SETTING_LAN; }
      set { _wan_lan_setting = value; OnPropertyChanged("wan_lan_setting"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool wan_lan_settingSpecified
    {
      get { return _wan_lan_setting != null; }
      // Setting true while unset stores LAN explicitly, so field 2 is then serialized. Setting
      // false drops any stored value back to null. Setting it to its current state does nothing.
      set { if (value == (_wan_lan_setting == null)) _wan_lan_setting = value ? wan_lan_setting : (WanLanSetting?)null; }
    }
    private bool ShouldSerializewan_lan_setting() { return wan_lan_settingSpecified; }
    private void Resetwan_lan_setting() { wan_lan_settingSpecified = false; }

    #region INotifyPropertyChanged Members
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #endregion
    /// <summary>
    /// Holds fields that are not in this contract, so they survive a read and write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
