/*
 * Holds max_delay_ms as field 1 and reorder_rate as field 2, both optional unsigned values that
 * keep absence apart from zero through nullable backing fields. Callers read values through
 * getters that default to 0 and test presence through the Specified flags. ProtoBuf writes a field
 * only when its ShouldSerialize method returns true. Unknown fields read from the wire are kept in
 * the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnServ.Firewall
{
    [global::ProtoBuf.ProtoContract(Name = @"ActionReorder")]
    [global::System.Serializable]
    public class ActionReorder : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private uint? _max_delay_ms;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"max_delay_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_delay_ms
        {
            get => _max_delay_ms == null ? (uint)0 : _max_delay_ms.GetValueOrDefault();
            set { _max_delay_ms = value; OnPropertyChanged("max_delay_ms"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool max_delay_msSpecified
        {
            get => _max_delay_ms != null;
            set { if (value == (_max_delay_ms == null)) _max_delay_ms = value ? this.max_delay_ms : (uint?)null; }
        }
        private bool ShouldSerializemax_delay_ms() => max_delay_msSpecified;
        private void Resetmax_delay_ms() => max_delay_msSpecified = false;

        private uint? _reorder_rate;
        /// <summary>
        /// TwosComplement on a uint writes a plain varint, so a small value such as 3 takes one
        /// byte and the largest values take five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reorder_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint reorder_rate
        {
            get => _reorder_rate == null ? (uint)0 : _reorder_rate.GetValueOrDefault();
            set { _reorder_rate = value; OnPropertyChanged("reorder_rate"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool reorder_rateSpecified
        {
            get => _reorder_rate != null;
            // Only a change of state does anything. True with reorder_rate unset stores 0, and
            // false with it set to 7 clears it. The other two combinations leave the field as it
            // is.
            set { if (value == (_reorder_rate == null)) _reorder_rate = value ? this.reorder_rate : (uint?)null; }
        }
        private bool ShouldSerializereorder_rate() => reorder_rateSpecified;
        private void Resetreorder_rate() => reorder_rateSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;

        #region INotifyPropertyChanged implementation

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary> handles notificaton of property change
        /// </summary>
        /// <param name="propertyName">name of the property that has changed
        /// </param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        /// <summary>
        /// Returns the lazily created store for unrecognized fields, which keeps them across a
        /// decode and re-encode.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
