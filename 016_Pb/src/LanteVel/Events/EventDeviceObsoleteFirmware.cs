/*
 * Reports a device with obsolete firmware as a protobuf-net message holding only a device Gid,
 * with property-change notice and an extension object for unknown fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
namespace Pb.CmnSys.Events
{
    [global::System.Serializable, ProtoContract(Name = @"EventDeviceObsoleteFirmware")]
    public class EventDeviceObsoleteFirmware : IExtensible, INotifyPropertyChanged
    {
        public EventDeviceObsoleteFirmware() { }

        private Gid _device_gid;
        /// <summary>
        /// Here device_gid is field 1, while the other device events in this namespace put it at 3,
        /// so the numbers are not shared across messages. A null Gid is not written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid");}
        }
        private IExtension extensionObject;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler temp = PropertyChanged;
            if (temp != null)
                temp(this, new PropertyChangedEventArgs(propertyName));
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
