/*
 * One outdoor device entry for protobuf-net, holding only an optional device id. It is the element
 * type of the device list in GetOutdoorDevicesRsp.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using Pb.CmnSys;

namespace Pb.Rpc.Svc.Client
{
    [Serializable]
    [ProtoContract(Name = @"OutdoorDevice")]
    public class OutdoorDevice : IExtensible, INotifyPropertyChanged
    {
        private Gid _device_gid;
        /// <summary>
        /// Null means absent and is not written. With no Specified flag, presence is judged only by
        /// null. Assigning raises PropertyChanged even when the id is the same.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"device_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid device_gid
        {
            get { return _device_gid; }
            set { _device_gid = value; OnPropertyChanged("device_gid"); }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
