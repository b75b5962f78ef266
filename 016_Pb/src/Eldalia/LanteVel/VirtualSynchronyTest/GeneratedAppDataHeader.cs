/*
 * Describes a header of four optional fields for protobuf-net: sender_id bytes, a sequence_number,
 * payload_hash bytes and a payload_length. Byte arrays mark absence with null and numbers with an
 * empty Nullable. Each member's Specified property and ShouldSerialize method read that state, so
 * absent fields are left out of the output. Getters hide absence by returning null or 0, so code
 * that must tell an unset number from an explicit 0 has to check the Specified flag.
 */
namespace Pb.CmnSys.VirtualSynchronyTest {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [ProtoContract(Name = @"GeneratedAppDataHeader")]
    [global::System.Serializable()]
    public class GeneratedAppDataHeader : IExtensible, INotifyPropertyChanged {

        private byte[] _sender_id;
        [ProtoMember(1, IsRequired = false, Name = @"sender_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] sender_id {
            get {
                // Hands back the stored array itself; edits to its bytes show up in the next
                // serialization and raise no PropertyChanged.
                return _sender_id == default(byte[]) ? default(byte[]) : _sender_id;
            }
            set {
                _sender_id = value;
                this.OnPropertyChanged("sender_id");
            }
        }
        [XmlIgnore()]
        [Browsable(false)]
        public bool sender_idSpecified {
            get { return _sender_id != null; }
            set {
                // Acts only when the requested presence differs from the current one; clearing a
                // non-null array stores null, and field 1 is then skipped.
                if (value == (_sender_id == default(byte[])))
                {
                    _sender_id = value ? this.sender_id : default(byte[]);
                }
            }
        }
        private bool ShouldSerializesender_id() => this.sender_idSpecified;
        private void Resetsender_id() => this.sender_idSpecified = false;

        /// <summary>
        /// Null means unset, and any assigned value, 0 included, makes the field present. For
        /// example, sequence_number = 0 stores 0, sequence_numberSpecified turns true and field 2
        /// is written with value 0.
        /// </summary>
        private ulong? _sequence_number;
        /// <summary>
        /// TwosComplement writes the value as a plain varint, so values up to 127 take one byte and
        /// the largest ulong takes ten.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"sequence_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong sequence_number {
            get {
                return _sequence_number ?? ((ulong)0);
            }
            set {
                _sequence_number = value;
                this.OnPropertyChanged("sequence_number");
            }
        }
        [XmlIgnore()]
        [Browsable(false)]
        public bool sequence_numberSpecified {
            get { return _sequence_number.HasValue; }
            set {
                if (value == !_sequence_number.HasValue)
                {
                    // Setting true while unset stores the getter's fallback, so the field becomes
                    // present with value 0. Setting false empties the Nullable, so field 2 is left
                    // out.
                    _sequence_number = value ? this.sequence_number : new Nullable<ulong>();
                }
            }
        }
        private bool ShouldSerializesequence_number() => this.sequence_numberSpecified;
        /// <summary>
        /// Resetting clears the value through the flag; afterwards the getter returns 0 and nothing
        /// is written for field 2.
        /// </summary>
        private void Resetsequence_number() => this.sequence_numberSpecified = false;

        private byte[] _payload_hash;
        [ProtoMember(3, IsRequired = false, Name = @"payload_hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] payload_hash {
            get {
                return _payload_hash == default(byte[]) ? default(byte[]) : _payload_hash;
            }
            set {
                _payload_hash = value;
                this.OnPropertyChanged("payload_hash");
            }
        }
        [XmlIgnore()]
        [Browsable(false)]
        public bool payload_hashSpecified {
            get { return _payload_hash != null; }
            set {
                if (value == (_payload_hash == default(byte[])))
                {
                    // Same rule as sender_id: clearing a non-null hash stores null, and field 3 is
                    // then skipped.
                    _payload_hash = value ? this.payload_hash : default(byte[]);
                }
            }
        }
        private bool ShouldSerializepayload_hash() => this.payload_hashSpecified;
        private void Resetpayload_hash() => this.payload_hashSpecified = false;

        private uint? _payload_length;
        /// <summary>
        /// Also a plain varint; a payload_length of 300 takes two bytes.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"payload_length", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint payload_length {
            get {
                return _payload_length ?? ((uint)0);
            }
            set {
                _payload_length = value;
                this.OnPropertyChanged("payload_length");
            }
        }
        [XmlIgnore()]
        [Browsable(false)]
        public bool payload_lengthSpecified {
            get { return _payload_length.HasValue; }
            set {
                if (value == !_payload_length.HasValue)
                {
                    // Same rule as sequence_number: true while unset stores 0, and false discards
                    // any stored length.
                    _payload_length = value ? this.payload_length : new Nullable<uint>();
                }
            }
        }
        private bool ShouldSerializepayload_length() => this.payload_lengthSpecified;
        private void Resetpayload_length() => this.payload_lengthSpecified = false;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            var __propertyChanged = this.PropertyChanged;
            if ((__propertyChanged != null)) {
                __propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        private IExtension extensionObject;
    }
}
