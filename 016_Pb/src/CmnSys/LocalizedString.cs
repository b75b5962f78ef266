/*
 * Carries an optional string key (tag 1) and a repeated list of Iota arguments (tag 2) as a
 * protobuf-net message. The key follows the nullable pattern: null means unset, the property reads
 * "" in that case, and keySpecified with the ShouldSerialize/Reset pair reports and clears that
 * state. The argument list is created once, never replaced, and filled in place by callers or by
 * deserialization.
 */
namespace Pb.CmnSys
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.Runtime.Serialization;
    using global::System.Xml.Serialization;
    using global::ProtoBuf;
    using global::System.Collections.Generic;

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"LocalizedString")]
    public class LocalizedString : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Unset and an explicit empty key both read as ""; only keySpecified tells them apart.
        /// </summary>
        private string _key = default(string);
        private readonly global::System.Collections.Generic.List<Iota> _arguments = new global::System.Collections.Generic.List<Iota>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string key
        {
            get { return _key ?? ""; }
            // Raises PropertyChanged with "key" on each assignment; assigning null unsets the key.
            set { _key = value; this.OnPropertyChanged("key"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool keySpecified
        {
            get { return _key != null; }
            set
            {
                // Setting true on an unset key stores "" explicitly, so it is written. Setting
                // false clears it. Neither raises PropertyChanged.
                if (value == (_key == null))
                    this._key = value ? this.key : (string)null;
            }
        }

        private bool ShouldSerializekey()
        {
            return keySpecified;
        }

        private void Resetkey()
        {
            keySpecified = false;
        }

        /// <summary>
        /// Each Iota is written as its own length-delimited entry under tag 2, in list order.
        /// Reading appends to the existing list, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"arguments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Iota> arguments
        {
            get { return _arguments; }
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
