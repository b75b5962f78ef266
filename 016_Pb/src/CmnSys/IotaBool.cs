/*
 * Wraps one optional boolean as a protobuf-net message with tag 1. It stores the value in a bool?
 * so that unset stays distinct from false. val reads false when unset, and valSpecified with the
 * ShouldSerialize/Reset pair reports and clears that state, so only an assigned value is written.
 */
namespace Pb.CmnSys
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.Serialization;
    using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"IotaBool")]
    public class IotaBool : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Example: a new instance has _val null, so val reads false and nothing is written. After
        /// val = false, _val holds false, valSpecified is true and the false is written under tag
        /// 1.
        /// </summary>
        private bool? _val = default(bool?);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool val
        {
            get { return _val ?? default(bool); }
            // Raises PropertyChanged with the name "val" on every assignment, even when the value
            // is unchanged.
            set { _val = value; this.OnPropertyChanged("val"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool valSpecified
        {
            get { return _val != null; }
            set
            {
                // Setting true on an unset value stores false explicitly, and setting false drops
                // it back to null. Neither raises PropertyChanged, and a call matching the current
                // state does nothing.
                if (value == (_val == null))
                    this._val = value ? this.val : (bool?)null;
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
