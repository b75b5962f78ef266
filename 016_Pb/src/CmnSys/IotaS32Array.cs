/*
 * Carries a repeated signed 32-bit integer field under tag 1 as a protobuf-net message. The list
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

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"IotaS32Array")]
    public class IotaS32Array : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Deserialization appends to this list rather than replacing it, so earlier entries stay
        /// in front. List edits raise no PropertyChanged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _val = new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// Without packing, each element is a plain varint with its own tag. A negative entry takes
        /// ten bytes, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> val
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
