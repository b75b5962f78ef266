/*
 * Holds an integer point with unsigned x and y as a protobuf-net contract. Each coordinate keeps a
 * nullable backing value, so the Specified flags and ShouldSerialize methods leave an unset
 * coordinate off the wire while the getters still return 0. Setters raise PropertyChanged; the
 * Specified setters do not.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys
{
    [global::System.Serializable, ProtoContract(Name = @"Point")]
    public class Point : IExtensible, INotifyPropertyChanged
    {
        private uint? _x = null;
        /// <summary>
        /// As a uint, x cannot go below 0; TwosComplement here is a plain varint, so 127 fits in
        /// one byte and 128 needs two.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"x", DataFormat = DataFormat.TwosComplement)]
        public uint x
        {
            get => _x ?? default;
            set { _x = value; OnPropertyChanged(nameof(x)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool xSpecified
        {
            get => _x != null;
            // Only a change of presence does anything: true on an unset x stores 0, false clears
            // it.
            set { if (value == (_x == null)) _x = value ? new uint?(x) : null; }
        }
        private bool ShouldSerializex() => xSpecified;
        private void Resetx() => xSpecified = false;

        private uint? _y = null;
        [ProtoMember(2, IsRequired = false, Name = @"y", DataFormat = DataFormat.TwosComplement)]
        public uint y
        {
            get => _y ?? default;
            set { _y = value; OnPropertyChanged(nameof(y)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool ySpecified
        {
            get => _y != null;
            set { if (value == (_y == null)) _y = value ? new uint?(y) : null; }
        }
        private bool ShouldSerializey() => ySpecified;
        private void Resety() => ySpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Holds fields read from the wire that this contract does not know; it is created on first
        /// request when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
