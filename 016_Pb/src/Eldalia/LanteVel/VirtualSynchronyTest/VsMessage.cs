/*
 * Models one message for protobuf-net: sender_id bytes, user_data bytes, an is_safe flag and a
 * nested VsConfiguration carried as context. The byte arrays and the flag track presence with null
 * or an empty Nullable, and their Specified properties and ShouldSerialize methods let the
 * serializer omit unset fields. The context reference is simply omitted when null. Every value
 * setter raises PropertyChanged, but the Specified setters do not.
 */
namespace Pb.CmnSys.VirtualSynchronyTest {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [ProtoContract(Name = @"VsMessage")]
    [global::System.Serializable()]
    public class VsMessage : IExtensible, INotifyPropertyChanged {

        private byte[] _sender_id;
        [ProtoMember(1, IsRequired = false, Name = @"sender_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] sender_id {
            get {
                // Returns the stored array itself; edits to its bytes reach the next serialization
                // without any PropertyChanged.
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
                // Acts only when the requested presence differs; false on a non-null array stores
                // null and field 1 is skipped.
                if (value == (_sender_id == default(byte[])))
                {
                    _sender_id = value ? this.sender_id : default(byte[]);
                }
            }
        }
        private bool ShouldSerializesender_id() => this.sender_idSpecified;
        private void Resetsender_id() => this.sender_idSpecified = false;

        private byte[] _user_data;
        [ProtoMember(2, IsRequired = false, Name = @"user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] user_data {
            get {
                // Returns the stored array itself, not a copy, so edits to its bytes are
                // serialized without raising PropertyChanged.
                return _user_data == default(byte[]) ? default(byte[]) : _user_data;
            }
            set {
                _user_data = value;
                this.OnPropertyChanged("user_data");
            }
        }
        [XmlIgnore()]
        [Browsable(false)]
        public bool user_dataSpecified {
            get { return _user_data != null; }
            set {
                // Same rule as sender_id: false on a non-null array stores null and drops field 2.
                if (value == (_user_data == default(byte[])))
                {
                    _user_data = value ? this.user_data : default(byte[]);
                }
            }
        }
        private bool ShouldSerializeuser_data() => this.user_dataSpecified;
        private void Resetuser_data() => this.user_dataSpecified = false;

        /// <summary>
        /// Null means unset, while any assigned value counts as present; is_safe = false therefore
        /// writes field 3 with 0, and only clearing is_safeSpecified removes it.
        /// </summary>
        private bool? _is_safe;
        [ProtoMember(3, IsRequired = false, Name = @"is_safe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_safe {
            get {
                return _is_safe ?? false;
            }
            set {
                _is_safe = value;
                this.OnPropertyChanged("is_safe");
            }
        }
        [XmlIgnore()]
        [Browsable(false)]
        public bool is_safeSpecified {
            get { return _is_safe.HasValue; }
            set {
                if (value == !_is_safe.HasValue)
                {
                    // True while unset stores the getter's fallback false; false empties the
                    // Nullable so the getter still returns false but field 3 is left out.
                    _is_safe = value ? this.is_safe : new Nullable<bool>();
                }
            }
        }
        private bool ShouldSerializeis_safe() => this.is_safeSpecified;
        private void Resetis_safe() => this.is_safeSpecified = false;

        /// <summary>
        /// The nested configuration is held by reference, so changes made inside it after
        /// assignment raise no PropertyChanged here; null omits field 4.
        /// </summary>
        private VsConfiguration _context;
        [ProtoMember(4, IsRequired = false, Name = @"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public VsConfiguration context {
            get { return _context; }
            set {
                _context = value;
                this.OnPropertyChanged("context");
            }
        }
        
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
