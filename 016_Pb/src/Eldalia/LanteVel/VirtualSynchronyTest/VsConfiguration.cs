/*
 * Describes a configuration for protobuf-net with coordinator bytes, an is_transitional flag, a
 * sequence number and a repeated list of member byte arrays. The three single fields keep absence
 * apart from default values by using null or an empty Nullable. Each of them has a Specified
 * property and a ShouldSerialize method that the serializer consults, so unset fields are omitted.
 * The members list has no such flag, and an empty list writes nothing.
 */
namespace Pb.CmnSys.VirtualSynchronyTest {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [ProtoContract(Name = @"VsConfiguration")]
    [global::System.Serializable()]
    public class VsConfiguration : IExtensible, INotifyPropertyChanged {

        private byte[] _coordinator;
        [ProtoMember(1, IsRequired = false, Name = @"coordinator", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] coordinator {
            get {
                // Returns the stored array reference unchanged, so byte edits through it bypass
                // PropertyChanged.
                return _coordinator == default(byte[]) ? default(byte[]) : _coordinator;
            }
            set {
                _coordinator = value;
                this.OnPropertyChanged("coordinator");
            }
        }
        [XmlIgnore()]
        [Browsable(false)]
        public bool coordinatorSpecified {
            get { return _coordinator != null; }
            set {
                // Changes only when the requested presence differs from the current one; false on
                // a non-null array stores null.
                if (value == (_coordinator == default(byte[])))
                {
                    _coordinator = value ? this.coordinator : default(byte[]);
                }
            }
        }
        private bool ShouldSerializecoordinator() => this.coordinatorSpecified;
        private void Resetcoordinator() => this.coordinatorSpecified = false;

        /// <summary>
        /// Null means unset, so an explicit false still counts as present: is_transitional = false
        /// stores false, is_transitionalSpecified becomes true and field 2 is written as 0.
        /// </summary>
        private bool? _is_transitional;
        [ProtoMember(2, IsRequired = false, Name = @"is_transitional", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_transitional {
            get {
                return _is_transitional ?? false;
            }
            set {
                _is_transitional = value;
                this.OnPropertyChanged("is_transitional");
            }
        }
        [XmlIgnore()]
        [Browsable(false)]
        public bool is_transitionalSpecified {
            get { return _is_transitional.HasValue; }
            set {
                if (value == !_is_transitional.HasValue)
                {
                    // Setting true while unset stores the getter's fallback, false. Setting false
                    // drops the value, so the getter still returns false but nothing is written.
                    _is_transitional = value ? this.is_transitional : new Nullable<bool>();
                }
            }
        }
        private bool ShouldSerializeis_transitional() => this.is_transitionalSpecified;
        private void Resetis_transitional() => this.is_transitionalSpecified = false;

        private ulong? _sequence;
        /// <summary>
        /// Encoded as a plain varint, so a sequence of 5 takes one byte; an explicit 0 is still
        /// written because presence depends on the Nullable, not the value.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"sequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong sequence {
            get {
                return _sequence ?? ((ulong)0);
            }
            set {
                _sequence = value;
                this.OnPropertyChanged("sequence");
            }
        }
        [XmlIgnore()]
        [Browsable(false)]
        public bool sequenceSpecified {
            get { return _sequence.HasValue; }
            set {
                if (value == !_sequence.HasValue)
                {
                    // True while unset stores 0 and makes field 3 present; false empties the
                    // Nullable.
                    _sequence = value ? this.sequence : new Nullable<ulong>();
                }
            }
        }
        private bool ShouldSerializesequence() => this.sequenceSpecified;
        private void Resetsequence() => this.sequenceSpecified = false;

        /// <summary>
        /// Items are written in list order as separate entries of field 4. Reading appends to this
        /// same list rather than replacing it, and Add and Remove raise no PropertyChanged.
        /// </summary>
        private readonly List<byte[]> _members = new List<byte[]>();
        [ProtoMember(4, Name = @"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<byte[]> members => _members;
        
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
