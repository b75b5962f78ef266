/*
 * Holds two optional unsigned settings, corruption_rate and max_bytes_to_corrupt, as ProtoBuf
 * fields 1 and 2. Each value lives in a nullable backing field so that an unset value can be told
 * apart from zero. The public property reads 0 when unset, the Specified property reports
 * presence, and ShouldSerialize lets ProtoBuf skip absent fields on write. Every plain assignment
 * raises PropertyChanged.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnServ.Firewall
{
    [global::ProtoBuf.ProtoContract(Name = @"ActionCorrupt")]
    [global::System.Serializable]
    public class ActionCorrupt : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Null means absent. Any assignment, even of 0, makes the value present, so it is written.
        /// </summary>
        private uint? _corruption_rate;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"corruption_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint corruption_rate
        {
            get => _corruption_rate == null ? (uint)0 : _corruption_rate.GetValueOrDefault();
            set { _corruption_rate = value; OnPropertyChanged("corruption_rate"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool corruption_rateSpecified
        {
            get => _corruption_rate != null;
            // Acts only when the requested state differs from the current one. True on an unset
            // field stores the getter's 0, and false on a set field clears it back to null. For
            // example, with a value of 5, setting true leaves 5. It writes the backing field
            // directly, so no PropertyChanged is raised.
            set { if (value == (_corruption_rate == null)) _corruption_rate = value ? this.corruption_rate : (uint?)null; }
        }
        private bool ShouldSerializecorruption_rate() => corruption_rateSpecified;
        private void Resetcorruption_rate() => corruption_rateSpecified = false;

        private uint? _max_bytes_to_corrupt;
        /// <summary>
        /// Field number 2 is the wire identity, and renumbering would misread data written under
        /// the old number. TwosComplement stores the uint as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"max_bytes_to_corrupt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_bytes_to_corrupt
        {
            get => _max_bytes_to_corrupt == null ? (uint)0 : _max_bytes_to_corrupt.GetValueOrDefault();
            set { _max_bytes_to_corrupt = value; OnPropertyChanged("max_bytes_to_corrupt"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool max_bytes_to_corruptSpecified
        {
            get => _max_bytes_to_corrupt != null;
            set { if (value == (_max_bytes_to_corrupt == null)) _max_bytes_to_corrupt = value ? this.max_bytes_to_corrupt : (uint?)null; }
        }
        private bool ShouldSerializemax_bytes_to_corrupt() => max_bytes_to_corruptSpecified;
        private void Resetmax_bytes_to_corrupt() => max_bytes_to_corruptSpecified = false;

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

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
