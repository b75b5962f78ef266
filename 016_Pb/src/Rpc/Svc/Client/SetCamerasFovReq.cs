/*
 * Request for protobuf-net carrying a list of SetCameraFov entries in repeated field 1 and nothing
 * else.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Pb.Rpc.Svc.Client
{
    [Serializable]
    [ProtoContract(Name = @"SetCamerasFovReq")]
    public class SetCamerasFovReq : IExtensible, INotifyPropertyChanged
    {
        private readonly List<SetCameraFov> _camera_fovs = new List<SetCameraFov>();
        /// <summary>
        /// Getter-only and never null, so it is filled by adding entries. Deserialization appends
        /// to this instance, and item edits raise no PropertyChanged.
        /// </summary>
        [ProtoMember(1, Name = @"camera_fovs", DataFormat = DataFormat.Default)]
        public List<SetCameraFov> camera_fovs { get { return _camera_fovs; } }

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
