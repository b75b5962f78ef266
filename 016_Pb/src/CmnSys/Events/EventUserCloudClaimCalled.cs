/*
 * Declares a protobuf-net message with six optional fields. Each field is kept in a nullable or
 * reference backing field, so "never set" is a different state from 0 or an empty value. The
 * getters hide that difference by returning 0, "" or null. The Specified flags and ShouldSerialize
 * methods expose it, so only assigned or decoded fields are written. Each value setter raises
 * PropertyChanged, and fields with undeclared tags are kept through the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Events
{
    [Serializable]
    [ProtoContract(Name = @"EventUserCloudClaimCalled")]
    public class EventUserCloudClaimCalled : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means field 1 was never assigned or decoded. A stored 0 is a real value and is
        /// still written.
        /// </summary>
        private uint? _user_id;
        private string _user_name;
        private byte[] _client_id;
        private string _client_name;
        private byte[] _user_uuid;
        private Pb.Net.AddrIp _client_ip;
        /// <summary>
        /// Holds decoded fields whose tags this contract does not declare; GetExtensionObject
        /// creates it on demand.
        /// </summary>
        private IExtension extensionObject;

        public EventUserCloudClaimCalled() {}
		
		/// <summary>
		/// FixedSize writes the value as four fixed bytes instead of a varint, so both 1 and
		/// 4000000000 take four bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = DataFormat.FixedSize)]
        public uint user_id
        {
            get { return _user_id.GetValueOrDefault(); }
            set { _user_id = value;
				OnPropertyChanged("user_id");
			}
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            // Acts only when the flag would flip. Setting true on an unset field stores the
            // getter's result, 0. Setting false clears the field to null. Neither path raises
            // PropertyChanged.
            set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether to write field 1, so an unset user_id is left
        /// out instead of being sent as 0.
        /// </summary>
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }
		
		[ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            // Readers never get null: an unset name reads as "" while user_nameSpecified stays
            // false.
            get { return _user_name ?? ""; }
            set { _user_name = value;
					OnPropertyChanged("user_name");
				}
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool user_nameSpecified
        {
            get { return _user_name != null; }
            set { if (value == (_user_name == null)) _user_name = value ? user_name : (string)null; }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }
		
		[ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = DataFormat.Default)]
        public byte[] client_id
        {
            // Unlike the string fields, an unset byte array reads back as null, so callers must
            // check for null or test client_idSpecified.
            get { return _client_id ?? null; }
            set { _client_id = value;
				OnPropertyChanged("client_id");
			}
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool client_idSpecified
        {
            get { return _client_id != null; }
            set { if (value == (_client_id == null)) _client_id = value ? client_id : (byte[])null; }
        }
        /// <summary>
        /// A null array is left out of the message, but an assigned empty array is non-null and is
        /// still written.
        /// </summary>
        private bool ShouldSerializeclient_id() { return client_idSpecified; }
        private void Resetclient_id() { client_idSpecified = false; }
		
		[ProtoMember(4, IsRequired = false, Name=@"client_name", DataFormat = DataFormat.Default)]
        public string client_name
        {
            get { return _client_name ?? ""; }
            set { _client_name = value;
					OnPropertyChanged("client_name");
				}
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool client_nameSpecified
        {
            get { return _client_name != null; }
            set { if (value == (_client_name == null)) _client_name = value ? client_name : (string)null; }
        }
        private bool ShouldSerializeclient_name() { return client_nameSpecified; }
        private void Resetclient_name() { client_nameSpecified = false; }
		
		[ProtoMember(5, IsRequired = false, Name=@"user_uuid", DataFormat = DataFormat.Default)]
        public byte[] user_uuid
        {
            get { return _user_uuid ?? null; }
            set { _user_uuid = value;
				OnPropertyChanged("user_uuid");
			}
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool user_uuidSpecified
        {
            get { return _user_uuid != null; }
            set { if (value == (_user_uuid == null)) _user_uuid = value ? user_uuid : (byte[])null; }
        }
        private bool ShouldSerializeuser_uuid() { return user_uuidSpecified; }
        private void Resetuser_uuid() { user_uuidSpecified = false; }
		
		/// <summary>
		/// client_ip has no Specified flag; a null address is the unset state and is not written.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(6, IsRequired = false, Name=@"client_ip", DataFormat = DataFormat.Default)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            // Raises PropertyChanged on every assignment, even when the same instance is assigned
            // again.
            set { _client_ip = value;
					OnPropertyChanged("client_ip");
				}
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The property name passed on is the wire name, such as "user_id". Nothing is raised while
        /// no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// protobuf-net uses this to store unknown fields while decoding and to write them back
        /// when encoding, so they survive a round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
