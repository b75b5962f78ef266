/*
 * Wraps one optional signed 32-bit integer as a protobuf-net message with tag 1. It uses int? so
 * that unset stays distinct from zero. val reads 0 when unset, and valSpecified with the
 * ShouldSerialize/Reset pair reports and clears that state. The value setter raises
 * PropertyChanged.
 */
namespace Pb.CmnSys
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.Serialization;
    using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"IotaS32")]
    public class IotaS32 : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private int? _val = default(int?);

        /// <summary>
        /// TwosComplement writes a plain varint. 5 takes one byte, but -1 is sign-extended to 64
        /// bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int val
        {
            // Example: unset reads 0 and writes nothing. After val = 0, valSpecified is true and a
            // single zero byte is written under tag 1.
            get { return _val ?? default(int); }
            set { _val = value; this.OnPropertyChanged("val"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool valSpecified
        {
            get { return _val != null; }
            set
            {
                // Setting true on an unset value stores 0 explicitly, and setting false clears it.
                // Neither raises PropertyChanged.
                if (value == (_val == null))
                    this._val = value ? this.val : (int?)null;
            }
        }

        private bool ShouldSerializeval()
        {
            return valSpecified;
        }

        private void Resetval()
        {
            valSpecified = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Holds extension data, including fields read under tags other than 1.
        /// </summary>
        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
