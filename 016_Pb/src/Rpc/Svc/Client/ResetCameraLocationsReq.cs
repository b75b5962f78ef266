/*
 * Request for protobuf-net to reset camera locations for the listed device ids, with an optional
 * level id in field 2.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Pb.CmnSys;

namespace Pb.Rpc.Svc.Client
{
    [Serializable]
    [ProtoContract(Name = @"ResetCameraLocationsReq")]
    public class ResetCameraLocationsReq : IExtensible, INotifyPropertyChanged
    {
        private readonly List<Gid> _device_gids = new List<Gid>();
        /// <summary>
        /// Read-only and always present, so callers add ids rather than assign a list. Received ids
        /// are appended to this same list.
        /// </summary>
        [ProtoMember(1, Name = @"device_gids", DataFormat = DataFormat.Default)]
        public List<Gid> device_gids { get { return _device_gids; } }

        private Gid _level_gid;
        /// <summary>
        /// Optional level id. Null is the default and is not written, so a message without it
        /// matches what the level-free request carries. The setter raises PropertyChanged on every
        /// assignment.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"level_gid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Gid level_gid
        {
            get { return _level_gid; }
            set { _level_gid = value; OnPropertyChanged("level_gid"); }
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
