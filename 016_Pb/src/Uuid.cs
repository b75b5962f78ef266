/*
 * Declares one protobuf-net message holding two unsigned 64-bit values. Each is written in fixed
 * 8-byte form and tracked for presence through a nullable backing field, a Specified property, and
 * ShouldSerialize and Reset methods that the serializer finds by name.
 */
namespace Pb {
  namespace Legacy {
    namespace Eagle {

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Uuid")]
      public class Uuid : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
      {
        public Uuid() {}
        
        private ulong? _high_field;
        /// <summary>
        /// FixedSize encodes the ulong as fixed64, eight bytes regardless of value, whereas a
        /// varint would need up to ten bytes for large values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"high_field", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong high_field
        {
          get { return _high_field ?? default(ulong); }
          set { _high_field = value; OnPropertyChanged("high_field"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool high_fieldSpecified
        {
          get => _high_field != null;
          // Acts only on a change of presence: setting true on an unset high_field stores 0, and
          // setting false clears it, so an explicit 0 and an absent field can be told apart.
          set
          {
            if (value == (_high_field == null))
              _high_field = value ? this.high_field : (ulong?)null;
          }
        }
        private bool ShouldSerializehigh_field() => high_fieldSpecified;
        private void Resethigh_field() => high_fieldSpecified = false;

        private ulong? _low_field;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"low_field", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong low_field
        {
          get { return _low_field ?? default(ulong); }
          set { _low_field = value; OnPropertyChanged("low_field"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool low_fieldSpecified
        {
          get => _low_field != null;
          set
          {
            if (value == (_low_field == null))
              _low_field = value ? this.low_field : (ulong?)null;
          }
        }
        private bool ShouldSerializelow_field() => low_fieldSpecified;
        private void Resetlow_field() => low_fieldSpecified = false;

        /// <summary>
        /// Keeps undeclared wire fields so they are written back out on re-serialization; it is
        /// created only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
          PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
      }
    }
  }
}
