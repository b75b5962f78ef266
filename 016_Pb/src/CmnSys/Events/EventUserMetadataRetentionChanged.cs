/*
 * Declares a protobuf-net message with eight optional scalar or byte fields, an optional address
 * and a repeated list of tracked value changes. Nullable backing fields separate "unset" from
 * default values. The getters return 0, false, "" or null for unset fields, while the Specified
 * flags and ShouldSerialize methods make protobuf-net write only fields that hold a value. Fields
 * 6 to 8 are marked obsolete but remain in the contract, so messages carrying those tags still
 * decode into them. Value setters raise PropertyChanged; the list has no setter, and changes to
 * its contents raise nothing.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys.Events
{
    [Serializable]
    [ProtoContract(Name = @"EventUserMetadataRetentionChanged")]
    public class EventUserMetadataRetentionChanged : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null until assigned or decoded, so an explicit 0 is still written while an unset id is
        /// omitted.
        /// </summary>
        private uint? _user_id;
        private string _user_name;
        private byte[] _client_id;
        private string _client_name;
        private byte[] _user_uuid;
        /// <summary>
        /// Null means tag 6 is absent. The getter hides that, so use
        /// metadata_type_deprecatedSpecified to tell absence from a stored 0.
        /// </summary>
        private long? _metadata_type_deprecated;
        private bool? _custom_retention_setting_deprecated;
        private ulong? _retention_days_deprecated;
        private Pb.Net.AddrIp _client_ip;
        /// <summary>
        /// Receives fields with undeclared tags during decoding so they can be written out again.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Created once and never replaced: decoding adds entries to this same instance, and
        /// callers can rely on the reference staying stable.
        /// </summary>
        private readonly System.Collections.Generic.List<AuditValueTrackingEntry> _changed_values_list = new System.Collections.Generic.List<AuditValueTrackingEntry>();
        public EventUserMetadataRetentionChanged() {}
		
		[ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = DataFormat.FixedSize)]
        public uint user_id
        {
            // Yields 0 when unset; the Specified flag is the only way to tell that apart from a
            // decoded 0.
            get { return _user_id ?? default(uint); }
            set { _user_id = value;
				OnPropertyChanged("user_id");
			}
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool user_idSpecified
        {
            get { return _user_id != null; }
            // Changes the field only when the flag flips. Setting true on an unset id stores 0,
            // and setting false clears it to null. PropertyChanged is not raised either way.
            set { if (value == (_user_id == null)) _user_id = value ? user_id : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net reads this when encoding and skips tag 1 when it returns false.
        /// </summary>
        private bool ShouldSerializeuser_id() { return user_idSpecified; }
        private void Resetuser_id() { user_idSpecified = false; }
		
		[ProtoMember(2, IsRequired = false, Name=@"user_name", DataFormat = DataFormat.Default)]
        public string user_name
        {
            // Unset reads as "", so the getter alone cannot tell an empty name from a missing one.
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
            // Setting true while unset stores "", which is then written as an empty string.
            set { if (value == (_user_name == null)) _user_name = value ? user_name : (string)null; }
        }
        private bool ShouldSerializeuser_name() { return user_nameSpecified; }
        private void Resetuser_name() { user_nameSpecified = false; }
		
		[ProtoMember(3, IsRequired = false, Name=@"client_id", DataFormat = DataFormat.Default)]
        public byte[] client_id
        {
            // An unset array reads back as null, not as an empty array.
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
        /// False only for a null array; a zero-length array still counts as set and is written.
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
		/// Obsolete only warns code that uses the member; the tag stays in the contract so older
		/// messages with field 6 still decode.
		/// </summary>
		[ObsoleteAttribute]
		
		[ProtoMember(6, IsRequired = false, Name=@"metadata_type_deprecated", DataFormat = DataFormat.TwosComplement)]
        public long metadata_type_deprecated
        {
            // Encoded with TwosComplement as a plain varint, so a negative value such as -1 takes
            // ten bytes on the wire.
            get { return _metadata_type_deprecated ?? default(long); }
            set { _metadata_type_deprecated = value;
				OnPropertyChanged("metadata_type_deprecated");
			}
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool metadata_type_deprecatedSpecified
        {
            get { return _metadata_type_deprecated != null; }
            // Setting true while unset stores 0, and setting false discards any stored value.
            set { if (value == (_metadata_type_deprecated == null)) _metadata_type_deprecated = value ? metadata_type_deprecated : (long?)null; }
        }
        private bool ShouldSerializemetadata_type_deprecated() { return metadata_type_deprecatedSpecified; }
        private void Resetmetadata_type_deprecated() { metadata_type_deprecatedSpecified = false; }
		
		/// <summary>
		/// A stored false counts as set and is written, while null leaves tag 7 out.
		/// </summary>
		[ObsoleteAttribute]
		
		[ProtoMember(7, IsRequired = false, Name=@"custom_retention_setting_deprecated", DataFormat = DataFormat.Default)]
        public bool custom_retention_setting_deprecated
        {
            // An absent field and an explicit false both read as false here;
            // custom_retention_setting_deprecatedSpecified tells them apart.
            get { return _custom_retention_setting_deprecated ?? default(bool); }
            set { _custom_retention_setting_deprecated = value;
				OnPropertyChanged("custom_retention_setting_deprecated");
			}
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool custom_retention_setting_deprecatedSpecified
        {
            get { return _custom_retention_setting_deprecated != null; }
            // Setting true while unset stores false; setting false clears the field to null.
            set { if (value == (_custom_retention_setting_deprecated == null)) _custom_retention_setting_deprecated = value ? custom_retention_setting_deprecated : (bool?)null; }
        }
        private bool ShouldSerializecustom_retention_setting_deprecated() { return custom_retention_setting_deprecatedSpecified; }
        private void Resetcustom_retention_setting_deprecated() { custom_retention_setting_deprecatedSpecified = false; }
		
		/// <summary>
		/// Obsolete like tags 6 and 7, but still decoded whenever tag 8 appears.
		/// </summary>
		[ObsoleteAttribute]
		
		[ProtoMember(8, IsRequired = false, Name=@"retention_days_deprecated", DataFormat = DataFormat.TwosComplement)]
        public ulong retention_days_deprecated
        {
            // For an unsigned value, TwosComplement is a plain varint, so for example 30 fits in
            // one byte.
            get { return _retention_days_deprecated ?? default(ulong); }
            set { _retention_days_deprecated = value;
				OnPropertyChanged("retention_days_deprecated");
			}
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool retention_days_deprecatedSpecified
        {
            get { return _retention_days_deprecated != null; }
            // Only flips between null and the current getter value, which is 0 when the field is
            // unset.
            set { if (value == (_retention_days_deprecated == null)) _retention_days_deprecated = value ? retention_days_deprecated : (ulong?)null; }
        }
        private bool ShouldSerializeretention_days_deprecated() { return retention_days_deprecatedSpecified; }
        private void Resetretention_days_deprecated() { retention_days_deprecatedSpecified = false; }
		
		/// <summary>
		/// Has no Specified flag; a null address counts as absent and is not written.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(9, IsRequired = false, Name=@"client_ip", DataFormat = DataFormat.Default)]
        public Pb.Net.AddrIp client_ip
        {
            get { return _client_ip; }
            set { _client_ip = value;
					OnPropertyChanged("client_ip");
				}
        }
		
		/// <summary>
		/// Repeated field 10 with no IsRequired setting or Specified flag: an empty list writes
		/// nothing, and decoding appends each entry in wire order.
		/// </summary>
		[ProtoMember(10, Name=@"changed_values_list", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<AuditValueTrackingEntry> changed_values_list
        {
			// Returns the live list, so callers add or remove entries in place; such changes raise
			// no PropertyChanged.
			get { return _changed_values_list; }
		}
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised by the value setters with the field's wire name, and skipped when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// protobuf-net stores unknown fields here on decode and writes them back on encode.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
