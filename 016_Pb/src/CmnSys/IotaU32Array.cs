/*
 * Carries a repeated unsigned 32-bit integer field under tag 1 as a protobuf-net message. The list
 * is created once and exposed without a setter.
 */
namespace Pb.CmnSys
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.Serialization;
    using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"IotaU32Array")]
    public class IotaU32Array : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Deserialization appends to this same list, keeping any existing entries in front. Adding
        /// or removing entries raises no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _val = new global::System.Collections.Generic.List<uint>();

        /// <summary>
        /// Without packing, each element is its own tagged varint of one to five bytes. An empty
        /// list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> val
        {
            get { return _val; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
