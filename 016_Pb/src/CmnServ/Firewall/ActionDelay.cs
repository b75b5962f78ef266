/*
 * Carries one optional unsigned delay_ms setting as ProtoBuf field 1, using a nullable backing
 * field so that absence and zero stay distinct. The delay_ms getter folds absence into 0.
 * delay_msSpecified, which is hidden from XML serialization and property grids, and
 * ShouldSerializedelay_ms expose and control presence.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnServ.Firewall
{
    [global::ProtoBuf.ProtoContract(Name = @"ActionDelay")]
    [global::System.Serializable]
    public class ActionDelay : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
    {
        private uint? _delay_ms;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"delay_ms", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint delay_ms
        {
            get => _delay_ms == null ? (uint)0 : _delay_ms.GetValueOrDefault();
            set { _delay_ms = value; OnPropertyChanged("delay_ms"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool delay_msSpecified
        {
            get => _delay_ms != null;
            // Changes presence only on a real transition. Turning it on stores 0, and turning it
            // off drops the value without raising PropertyChanged.
            set { if (value == (_delay_ms == null)) _delay_ms = value ? this.delay_ms : (uint?)null; }
        }
        private bool ShouldSerializedelay_ms() => delay_msSpecified;
        private void Resetdelay_ms() => delay_msSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;

        #region INotifyPropertyChanged implementation

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary> handles notificaton of property change
        /// </summary>
        /// <param name="propertyName">name of the property that has changed
        /// </param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raised on every assignment through a value setter, even when the new value equals
            // the old one. With no subscribers nothing happens.
            if (PropertyChanged != null)
                PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
