/*
 * Pairs an optional byte payload (tag 1) with an optional string extension_type (tag 2) as a
 * protobuf-net message. Both are held in reference fields where null means unset. The string
 * property reads "" when unset, while the array property still returns null. Each field's
 * Specified, ShouldSerialize and Reset members report and clear that state, so protobuf-net writes
 * only what was assigned. The value setters raise PropertyChanged.
 */
namespace Pb.CmnSys
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.Serialization;
    using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"IotaExtended")]
    public class IotaExtended : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// An empty array counts as set and is written as a zero-length field; only null is absent.
        /// </summary>
        private byte[] _val = default(byte[]);
        private string _extension_type = default(string);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] val
        {
            // Returns null when unset, so callers must null-check the payload.
            get { return _val ?? default(byte[]); }
            set { _val = value; this.OnPropertyChanged("val"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool valSpecified
        {
            get { return _val != null; }
            set
            {
                // Acts only when the requested state differs from the current one. Setting false
                // on a set payload clears it to null without raising PropertyChanged.
                if (value == (_val == null))
                    this._val = value ? this.val : (byte[])null;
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

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"extension_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string extension_type
        {
            // Reads "" when unset, the same as an explicit empty string. Use
            // extension_typeSpecified to tell them apart.
            get { return _extension_type ?? ""; }
            set { _extension_type = value; this.OnPropertyChanged("extension_type"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool extension_typeSpecified
        {
            get { return _extension_type != null; }
            set
            {
                // Setting true on an unset string stores "" explicitly, so it will be written.
                // Setting false clears it to null. Neither raises PropertyChanged.
                if (value == (_extension_type == null))
                    this._extension_type = value ? this.extension_type : (string)null;
            }
        }

        private bool ShouldSerializeextension_type()
        {
            return extension_typeSpecified;
        }

        private void Resetextension_type()
        {
            extension_typeSpecified = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Holds extension data, including fields read under tags other than 1 and 2.
        /// </summary>
        private IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
