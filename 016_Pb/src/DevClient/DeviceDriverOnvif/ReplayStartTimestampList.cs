/*
 * Wraps a repeated list of ReplayStartTimestamp messages under tag 1 as a protobuf-net message.
 */
namespace Pb.DevClient.DeviceDriverOnvif
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.Serialization;
    using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ReplayStartTimestampList")]
    public class ReplayStartTimestampList : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Created once and exposed without a setter, so callers add entries in place.
        /// Deserialization appends after any existing entries, and list changes raise no
        /// PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ReplayStartTimestamp> _timestamps = new global::System.Collections.Generic.List<ReplayStartTimestamp>();

        /// <summary>
        /// Each entry is written as its own nested message under tag 1, in list order. Nothing here
        /// sorts entries or rejects duplicate ids, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"timestamps", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ReplayStartTimestamp> timestamps
        {
            get { return _timestamps; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
