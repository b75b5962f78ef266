/*
 * Declares protobuf-net message contracts for authentication response parameters. AuthRspParams
 * carries an AuthType tag and an optional AuthRspParamsSso holding sspi_data bytes and a completed
 * flag. Presence is tracked by null in the backing fields. Getters substitute defaults, and the
 * Specified, ShouldSerialize and Reset members control what is written. Value setters raise
 * PropertyChanged, and each class keeps an extension object for unrecognised wire fields.
 */
namespace Pb.CmnSys.Login {

    using global::System;
    using global::System.ComponentModel;
    using global::ProtoBuf;
    
    
    /// <summary>
    /// Unset completed reads as false, so a receiver cannot tell a sent false from an absent flag
    /// without completedSpecified.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"AuthRspParamsSso")]
    public class AuthRspParamsSso : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private byte[] _sspi_data;
        private bool? _completed;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"sspi_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] sspi_data
        {
            // Returns null when unset. An empty array is present and is sent as a zero-length
            // field.
            get { return _sspi_data ?? null; }
            set
            {
                _sspi_data = value;
                OnPropertyChanged("sspi_data");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sspi_dataSpecified
        {
            get { return _sspi_data != null; }
            set
            {
                // True on absent sspi_data stores the getter's null and leaves it absent. Only
                // assigning an array makes it present.
                if (value == (_sspi_data == null)) _sspi_data = value ? this.sspi_data : (byte[]) null;
            }
        }
        private bool ShouldSerializesspi_data() { return sspi_dataSpecified; }
        private void Resetsspi_data() { sspi_dataSpecified = false; }
    
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"completed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool completed
        {
            get { return _completed ?? default(bool); }
            set
            {
                _completed = value;
                OnPropertyChanged("completed");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool completedSpecified
        {
            get { return _completed != null; }
            set
            {
                // True on an absent flag stores false and marks it present, so false is then
                // written. False on a present flag clears it without raising PropertyChanged.
                if (value == (_completed == null)) _completed = value ? this.completed : (bool?) null;
            }
        }
        private bool ShouldSerializecompleted() { return completedSpecified; }
        private void Resetcompleted() { completedSpecified = false; }
    
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Only sso is available as nested parameters here, under tag 2. Nothing ties its presence to
    /// the value of type.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name=@"AuthRspParams")]
    public class AuthRspParams : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        private AuthType? _type;
        private AuthRspParamsSso _sso;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AuthType type
        {
            // Reads as AUTH_TYPE_UNKNOWN when unset. Use typeSpecified to tell that apart from an
            // explicit unknown.
            get { return _type ?? AuthType.AUTH_TYPE_UNKNOWN; }
            set
            {
                _type = value;
            OnPropertyChanged("type");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool typeSpecified
        {
            get { return _type != null; }
            set
            {
                if (value == (_type == null)) _type = value ? this.type : (AuthType?) null;
            }
        }
        private bool ShouldSerializetype() { return typeSpecified; }
        private void Resettype() { typeSpecified = false; }
        
        /// <summary>
        /// Null when no sso parameters were sent, so callers must null-check before reading
        /// sspi_data or completed.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"sso", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public AuthRspParamsSso sso
        {
            get { return _sso; }
            set
            {
                _sso = value;
                OnPropertyChanged("sso");
            }
        }
  
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName) {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unrecognised fields in a response are kept here, so re-encoding the object preserves
        /// them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
