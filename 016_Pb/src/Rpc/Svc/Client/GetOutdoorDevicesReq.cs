/*
 * Request message with no declared fields. It serializes to nothing except unknown fields kept in
 * the extension object, and no member here raises PropertyChanged.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace Pb.Rpc.Svc.Client
{
    [Serializable]
    [ProtoContract(Name = @"GetOutdoorDevicesReq")]
    public class GetOutdoorDevicesReq : IExtensible, INotifyPropertyChanged
    {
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
