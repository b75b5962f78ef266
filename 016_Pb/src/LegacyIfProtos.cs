/*
 * Defines two protobuf-net message classes, in which AppEndpointStr nests an AppProtocolInfo next
 * to an endpoint and a prefix number. Each scalar field sits in a nullable backing field, so
 * "never set" stays distinct from "set to the default value". The getter falls back to the
 * default, the Specified property and the ShouldSerialize method report presence, and the
 * serializer writes only fields that are present. Setters raise PropertyChanged with the field's
 * wire name. Fields that the contracts do not declare are kept in a lazily created extension
 * object.
 */
namespace Pb {
  namespace Legacy {
    namespace If {

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AppProtocolInfo")]
      public class AppProtocolInfo : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
      {
        public AppProtocolInfo() {}
        
        /// <summary>
        /// Null means the field was never set or read. The getter then reports
        /// APP_PROTOCOL_TYPE_UNKNOWN, but nothing is written for the field on serialization.
        /// </summary>
        private AppProtocolType? _app_protocol_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"app_protocol_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AppProtocolType app_protocol_type
        {
          get { return _app_protocol_type ?? AppProtocolType.APP_PROTOCOL_TYPE_UNKNOWN; }
          set { _app_protocol_type = value; OnPropertyChanged("app_protocol_type"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool app_protocol_typeSpecified
        {
          get => _app_protocol_type != null;
          // Acts only when the requested state differs from the current one. Turning presence on
          // stores the getter's value, which is the fallback default because the field is null;
          // turning it off clears the field. For example, on an unset field, setting true stores
          // APP_PROTOCOL_TYPE_UNKNOWN, while on a field that already holds a value, setting true
          // leaves it untouched. No PropertyChanged is raised here.
          set
          {
            if (value == (_app_protocol_type == null))
              _app_protocol_type = value ? this.app_protocol_type : (AppProtocolType?)null;
          }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by name, so these names must match
        /// the property exactly. The first decides whether field 1 is written and the second
        /// returns it to unset.
        /// </summary>
        private bool ShouldSerializeapp_protocol_type() => app_protocol_typeSpecified;
        private void Resetapp_protocol_type() => app_protocol_typeSpecified = false;

        private uint? _version;
        /// <summary>
        /// TwosComplement writes the uint as a varint. Assigning 0 still marks the field present,
        /// so versionSpecified becomes true and a zero is written, whereas an unset field also
        /// reads 0 but is left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint version
        {
          get { return _version ?? default(uint); }
          set { _version = value; OnPropertyChanged("version"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool versionSpecified
        {
          get => _version != null;
          set
          {
            if (value == (_version == null))
              _version = value ? this.version : (uint?)null;
          }
        }
        private bool ShouldSerializeversion() => versionSpecified;
        private void Resetversion() => versionSpecified = false;

        private uint? _compat_version;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"compat_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint compat_version
        {
          get { return _compat_version ?? default(uint); }
          set { _compat_version = value; OnPropertyChanged("compat_version"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool compat_versionSpecified
        {
          get => _compat_version != null;
          set
          {
            if (value == (_compat_version == null))
              _compat_version = value ? this.compat_version : (uint?)null;
          }
        }
        private bool ShouldSerializecompat_version() => compat_versionSpecified;
        private void Resetcompat_version() => compat_versionSpecified = false;

        /// <summary>
        /// Holds fields read from the wire that this contract does not declare, so they survive a
        /// read-then-write round trip. protobuf-net creates it only when asked with
        /// createIfMissing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional call makes raising the event a no-op when nobody has subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
          PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
      }

      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AppEndpointStr")]
      public class AppEndpointStr : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
      {
        public AppEndpointStr() {}
        
        /// <summary>
        /// Message-typed fields have no Specified companion: null means absent, as
        /// DefaultValue(null) marks, so assigning null leaves field 1 out on write.
        /// </summary>
        private AppProtocolInfo _protocol_info;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"protocol_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppProtocolInfo protocol_info
        {
          get { return _protocol_info; }
          set { _protocol_info = value; OnPropertyChanged("protocol_info"); }
        }
        
        private Net.EndpointStr _endpoint;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"endpoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Net.EndpointStr endpoint
        {
          get { return _endpoint; }
          set { _endpoint = value; OnPropertyChanged("endpoint"); }
        }
        
        /// <summary>
        /// Follows the same nullable-presence pattern and varint encoding as the AppProtocolInfo
        /// scalars. Setting addr_group_prefixSpecified to false sends it back to unset.
        /// </summary>
        private uint? _addr_group_prefix;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"addr_group_prefix", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint addr_group_prefix
        {
          get { return _addr_group_prefix ?? default(uint); }
          set { _addr_group_prefix = value; OnPropertyChanged("addr_group_prefix"); }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool addr_group_prefixSpecified
        {
          get => _addr_group_prefix != null;
          set
          {
            if (value == (_addr_group_prefix == null))
              _addr_group_prefix = value ? this.addr_group_prefix : (uint?)null;
          }
        }
        private bool ShouldSerializeaddr_group_prefix() => addr_group_prefixSpecified;
        private void Resetaddr_group_prefix() => addr_group_prefixSpecified = false;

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
