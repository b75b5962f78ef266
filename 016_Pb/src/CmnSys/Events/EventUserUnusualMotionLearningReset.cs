/*
 * Declares a protobuf-net message with seven optional fields: the user and client identity, a
 * device name and the client address. Each scalar, string or byte-array field sits in a nullable
 * or reference backing field. Its getter substitutes 0, "" or null, and its Specified flag and
 * ShouldSerialize method report whether a real value exists. protobuf-net uses those methods to
 * write only fields that are set; client_ip is omitted when it is null. Each value setter raises
 * PropertyChanged, and undeclared tags are preserved through the extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Events
{
    [Serializable]
    [ProtoContract(Name = @"EventUserUnusualMotionLearningReset")]
    public class EventUserUnusualMotionLearningReset : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null marks tag 1 as absent; any stored value, including 0, is written.
        /// </summary>
        private uint? _user_id;
        private string _user_name;
        private byte[] _client_id;
        private string _client_name;
        /// <summary>
        /// Null until a device name is assigned or decoded for tag 5.
        /// </summary>
        private string _device_name;
        private byte[] _user_uuid;
        private Pb.Net.AddrIp _client_ip;
        /// <summary>
        /// Created on demand to keep fields with undeclared tags through decoding and encoding.
        /// </summary>
        private IExtension extensionObject;

        public EventUserUnusualMotionLearningReset() {}
		
		/// <summary>
		/// FixedSize encodes as fixed32, four bytes regardless of magnitude.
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
            // Acts only on a change of state. Setting true while unset stores 0 from the getter,
            // and setting false clears the field to null. Neither raises PropertyChanged.
            set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
        }
        /// <summary>
        /// When this returns false, protobuf-net leaves tag 1 out of the encoded message.
        /// </summary>
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }
		
		[ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            // Unset names read as "", so test user_nameSpecified when absence matters.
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
            // Unset arrays read as null; callers must check for it before indexing.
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
            // Setting false clears the array to null; the ShouldSerialize method below then
            // returns false.
            set { if (value == (_client_id == null)) _client_id = value ? client_id : (byte[])null; }
        }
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
		
		[ProtoMember(5, IsRequired = false, Name=@"device_name", DataFormat = DataFormat.Default)]
        public string device_name
        {
            // Returns "" for an unset device name, so an empty and a missing name look the same to
            // readers of this property.
            get { return _device_name ?? ""; }
            set { _device_name = value;
					OnPropertyChanged("device_name");
				}
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool device_nameSpecified
        {
            get { return _device_name != null; }
            // Setting true while unset stores "", so an empty device name is then written under
            // tag 5.
            set { if (value == (_device_name == null)) _device_name = value ? device_name : (string)null; }
        }
        private bool ShouldSerializedevice_name() { return device_nameSpecified; }
        private void Resetdevice_name() { device_nameSpecified = false; }
		
		/// <summary>
		/// Tag 6 here, whereas the other messages in this namespace place user_uuid at tag 5
		/// because device_name takes that number.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name=@"user_uuid", DataFormat = DataFormat.Default)]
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
		/// No Specified flag exists for the address; null is its only unset state and keeps tag 7
		/// out of the output.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(7, IsRequired = false, Name=@"client_ip", DataFormat = DataFormat.Default)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            // PropertyChanged fires on every assignment, even when the value is unchanged.
            set { _client_ip = value;
					OnPropertyChanged("client_ip");
				}
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Nothing is raised while no handler is attached; otherwise the wire name, such as
        /// "device_name", is sent.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// protobuf-net keeps unknown decoded fields here and writes them back when encoding, so
        /// the round trip keeps them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
