/*
 * Wraps a repeated list of ReplaySegment messages under tag 1 as a protobuf-net message.
 */
namespace Pb.DevClient.DeviceDriverOnvif
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.Serialization;
    using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"ReplayRetrievalList")]
    public class ReplayRetrievalList : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Created once and exposed without a setter, so callers fill it in place. Deserialization
        /// appends segments after any already present, and list edits raise no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ReplaySegment> _segments = new global::System.Collections.Generic.List<ReplaySegment>();

        /// <summary>
        /// Segments are written in list order, each as a nested message. Nothing here sorts them or
        /// checks for overlap, and an empty list writes no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"segments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ReplaySegment> segments
        {
            get { return _segments; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
