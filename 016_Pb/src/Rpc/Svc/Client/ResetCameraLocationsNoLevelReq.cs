/*
 * Request for protobuf-net listing device ids whose camera locations are to be reset. It has only
 * repeated field 1 and no level id, which is what separates it from ResetCameraLocationsReq.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Pb.CmnSys;

namespace Pb.Rpc.Svc.Client
{
    [Serializable]
    [ProtoContract(Name = @"ResetCameraLocationsNoLevelReq")]
    public class ResetCameraLocationsNoLevelReq : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Getter-only and never null, so the list is filled by adding to it. Deserialization
        /// appends to this same instance, and an empty list writes nothing.
        /// </summary>
        private readonly List<Gid> _device_gids = new List<Gid>();
        [ProtoMember(1, Name = @"device_gids", DataFormat = DataFormat.Default)]
        public List<Gid> device_gids { get { return _device_gids; } }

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
