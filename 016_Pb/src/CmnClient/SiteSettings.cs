/*
 * Defines a protobuf-net message with one repeated field, wan_lan_settings (field 1). Its list is
 * created once and is filled in place. The class raises change notifications and keeps a slot for
 * fields it does not recognise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.CmnClient
{
  [global::ProtoBuf.ProtoContract(Name=@"SiteSettings")]
  [Serializable]
  public class SiteSettings : IExtensible, INotifyPropertyChanged
  {
    public SiteSettings() {}
    private readonly List<WanLanTuple> _wan_lan_settings = new List<WanLanTuple>();

    [global::ProtoBuf.ProtoMember(1, Name=@"wan_lan_settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<WanLanTuple> wan_lan_settings
    {
      get { return _wan_lan_settings; }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    private IExtension extensionObject;
        /// <summary>
        /// With createIfMissing true, the helper creates the unknown-field store on first use and
        /// keeps it in extensionObject through the ref. With false, it returns whatever is there,
        /// which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
