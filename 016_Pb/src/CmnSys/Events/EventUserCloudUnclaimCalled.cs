/*
 * Declares a protobuf-net message with six optional fields, held in nullable or reference backing
 * fields so that an unset field differs from a zero or empty one. Getters return 0, "" or null for
 * unset fields. The Specified flags report whether the field has a value, and protobuf-net
 * consults the ShouldSerialize methods so unset fields are omitted on the wire. Setters of the
 * value properties notify listeners through PropertyChanged, and unknown tags are kept in the
 * extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Events
{
    [Serializable]
    [ProtoContract(Name = @"EventUserCloudUnclaimCalled")]
    public class EventUserCloudUnclaimCalled : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until user_id is assigned or decoded, which lets an explicit 0 be told apart
        /// from absence.
        /// </summary>
        private uint? _user_id;
        private string _user_name;
        private byte[] _client_id;
        private string _client_name;
        private byte[] _user_uuid;
        private Pb.Net.AddrIp _client_ip;
        /// <summary>
        /// Lazily created store for fields whose tags are not declared here.
        /// </summary>
        private IExtension extensionObject;

        public EventUserCloudUnclaimCalled() {}
		
		/// <summary>
		/// Encoded as fixed32: always four bytes, whatever the value.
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
            // The setter changes nothing if the flag already matches. For example, setting true
            // while null stores 0, and setting false while 7 is stored resets the field to null.
            // No PropertyChanged event follows.
            set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
        }
        /// <summary>
        /// Read by protobuf-net when encoding; returning false skips tag 1 entirely.
        /// </summary>
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }
		
		[ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            // An unset name reads as ""; test user_nameSpecified to tell it apart from a name that
            // was set to "".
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
            // Returns null when the field is unset, unlike the string getters, which return "".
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
        /// A null array makes this false and tag 3 is omitted, while a zero-length array is still
        /// written.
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
		/// No Specified or ShouldSerialize pair exists for this member, so null alone marks it as
		/// absent and keeps it out of the encoding.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(6, IsRequired = false, Name=@"client_ip", DataFormat = DataFormat.Default)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            // PropertyChanged fires on every assignment, without comparing old and new values.
            set { _client_ip = value;
					OnPropertyChanged("client_ip");
				}
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Passes the wire name, such as "client_ip", and does nothing when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// protobuf-net keeps undeclared fields here while decoding and re-emits them when
        /// encoding, so round trips keep them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
