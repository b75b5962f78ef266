/*
 * Holds one protobuf message with two optional fields, an expiry kind and a 64-bit expiry value,
 * and keeps track of whether each one was set. Each value sits in a nullable backing field. The
 * public getter returns a default when that field is null, and the setter stores the value and
 * raises PropertyChanged. The Specified flag and the ShouldSerialize and Reset methods let
 * protobuf-net leave unset fields out of the output. Fields read from the wire that this class
 * does not know are kept in the extension object, so they are written back out again.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;


#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Pb.CmnSys.IdentityWatch
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IdentityWatchExpiry")]
    public class IdentityWatchExpiry : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means unset or cleared. A stored IDENTITY_WATCH_EXPIRY_TYPE_NONE still counts as
        /// present and is serialized.
        /// </summary>
        private IdentityWatchExpiryType? _expiry_type = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"expiry_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IdentityWatchExpiryType expiry_type
        {
            get => _expiry_type ?? IdentityWatchExpiryType.IDENTITY_WATCH_EXPIRY_TYPE_NONE;
            set
            {
              _expiry_type = value;
              OnPropertyChanged("expiry_type");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool expiry_typeSpecified
        {
            get => _expiry_type != null;
            set
            {
                // The assignment runs only when the requested state differs from the current one.
                // Setting true while unset stores the getter's fallback, NONE. Setting false while
                // set stores null. Setting true while already set changes nothing.
                if(value == (_expiry_type == null)) _expiry_type = value ? this.expiry_type : (IdentityWatchExpiryType?)null;
            }
        }
        bool ShouldSerializeexpiry_type() => expiry_typeSpecified;
        void Resetexpiry_type() => expiry_typeSpecified = false;

        private long? _expiry_value = null;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative expiry_value takes ten bytes on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"expiry_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long expiry_value
        {
            get => _expiry_value ?? default(long);
            set
            {
              _expiry_value = value;
              OnPropertyChanged("expiry_value");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool expiry_valueSpecified
        {
            get => _expiry_value != null;
            set
            {
                // Setting true while unset stores 0 and marks the field present. Changes made
                // through this setter raise no PropertyChanged event.
                if(value == (_expiry_value == null)) _expiry_value = value ? this.expiry_value : (long?)null;
            }
        }
        bool ShouldSerializeexpiry_value() => expiry_valueSpecified;
        void Resetexpiry_value() => expiry_valueSpecified = false;
      
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this to store unknown fields. createIfMissing controls whether an
        /// empty store is made on demand.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
          if(PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
