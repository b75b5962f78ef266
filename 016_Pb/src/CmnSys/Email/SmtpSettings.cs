/*
 * Describes how to reach an outgoing SMTP server as optional fields of a protobuf-net message: its
 * name and address, port, login user and password, sender address and name, a timeout, and
 * switches for authentication, SSL and STARTTLS. Every field follows one pattern. A nullable
 * backing field records whether a value was given. The getter falls back to an empty string, 0 or
 * false, and the setter stores the value and raises PropertyChanged. The Specified,
 * ShouldSerialize and Reset members read or clear presence for the serializer. No value is checked
 * here or tied to another.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Pb.CmnSys.Email
{
  [global::ProtoBuf.ProtoContract(Name = @"SmtpSettings")]
    [global::System.Serializable]
    public partial class SmtpSettings : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        #region SerializeableBaseViaOptions
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for one property name, and is skipped when nobody listens; every
        /// value setter calls it, the Specified setters do not.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #endregion 

    private string _server_name;
        /// <summary>
        /// Field numbers 1 to 11 are the wire identity of each setting, so renumbering or reusing
        /// one makes stored data decode into the wrong member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string server_name
        {
            // Absent and empty both read as "" here, so use server_nameSpecified to tell them
            // apart.
            get { return _server_name ?? ""; }
            set { _server_name = value; OnPropertyChanged("server_name"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool server_nameSpecified
            {
              get { return _server_name != null; }
              // Acts only when the request differs from the present state. True on an absent name
              // stores "" and makes it written. False on a present name sets it back to null.
              set { if(value == (_server_name == null)){ _server_name = value ? server_name : null; } }
            }
            /// <summary>
            /// Serializers that look up ShouldSerialize and Reset methods by name use this pair to
            /// skip an absent name and to clear it.
            /// </summary>
            private bool ShouldSerializeserver_name() { return server_nameSpecified; }
            private void Resetserver_name() { server_nameSpecified = false; }
        private string _server_address;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"server_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string server_address
        {
            get { return _server_address ?? ""; }
            // The address is kept as given; it is not parsed or checked when set, and it is stored
            // apart from server_name.
            set { _server_address = value; OnPropertyChanged("server_address"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool server_addressSpecified
            {
              get { return _server_address != null; }
              set { if(value == (_server_address == null)){ _server_address = value ? server_address : null; } }
            }
            private bool ShouldSerializeserver_address() { return server_addressSpecified; }
            private void Resetserver_address() { server_addressSpecified = false; }
        private string _username;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string username
        {
            get { return _username ?? ""; }
            set { _username = value; OnPropertyChanged("username"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool usernameSpecified
            {
              get { return _username != null; }
              set { if(value == (_username == null)){ _username = value ? username : null; } }
            }
            private bool ShouldSerializeusername() { return usernameSpecified; }
            private void Resetusername() { usernameSpecified = false; }
        private string _password;
        /// <summary>
        /// Stored and written as a plain string like the other text fields; SmtpSettingsPrivate
        /// also carries a password field on its own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string password
        {
            get { return _password ?? ""; }
            set { _password = value; OnPropertyChanged("password"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool passwordSpecified
            {
              get { return _password != null; }
              set { if(value == (_password == null)){ _password = value ? password : null; } }
            }
            private bool ShouldSerializepassword() { return passwordSpecified; }
            private void Resetpassword() { passwordSpecified = false; }
        private string _sender_address;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"sender_address", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sender_address
        {
            get { return _sender_address ?? ""; }
            set { _sender_address = value; OnPropertyChanged("sender_address"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool sender_addressSpecified
            {
              get { return _sender_address != null; }
              set { if(value == (_sender_address == null)){ _sender_address = value ? sender_address : null; } }
            }
            private bool ShouldSerializesender_address() { return sender_addressSpecified; }
            private void Resetsender_address() { sender_addressSpecified = false; }
        private string _sender_name;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"sender_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sender_name
        {
            get { return _sender_name ?? ""; }
            // As with the other strings, assigning null here makes the field absent again, the
            // same as sender_nameSpecified = false except that PropertyChanged is raised.
            set { _sender_name = value; OnPropertyChanged("sender_name"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool sender_nameSpecified
            {
              get { return _sender_name != null; }
              set { if(value == (_sender_name == null)){ _sender_name = value ? sender_name : null; } }
            }
            private bool ShouldSerializesender_name() { return sender_nameSpecified; }
            private void Resetsender_name() { sender_nameSpecified = false; }
        /// <summary>
        /// Only the nullable field separates an unset timeout from an explicit 0, since both read
        /// as 0 through the getter.
        /// </summary>
        private uint? _timeout_period;
        /// <summary>
        /// TwosComplement writes the unsigned value as a plain varint, so a value such as 30 takes
        /// one byte and values of 128 and up take two or more.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"timeout_period", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint timeout_period
        {
            get { return _timeout_period ?? default(uint); }
            set { _timeout_period = value; OnPropertyChanged("timeout_period"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool timeout_periodSpecified
            {
              get { return _timeout_period != null; }
              // With _timeout_period null, setting true stores 0 and the field is then written as
              // 0; with 60 stored, setting true changes nothing and setting false clears it.
              set { if(value == (_timeout_period == null)){ _timeout_period = value ? timeout_period : (uint?) null; } }
            }
            private bool ShouldSerializetimeout_period() { return timeout_periodSpecified; }
            private void Resettimeout_period() { timeout_periodSpecified = false; }
        private uint? _server_port;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"server_port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint server_port
        {
            // Reads as 0 when never set, so check server_portSpecified before treating 0 as a real
            // port.
            get { return _server_port ?? default(uint); }
            set { _server_port = value; OnPropertyChanged("server_port"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool server_portSpecified
            {
              get { return _server_port != null; }
              set { if(value == (_server_port == null)){ _server_port = value ? server_port : (uint?) null; } }
            }
            private bool ShouldSerializeserver_port() { return server_portSpecified; }
            private void Resetserver_port() { server_portSpecified = false; }
        /// <summary>
        /// The three switches are bool? so that a false set on purpose is written while an unset
        /// switch is left out; both read as false.
        /// </summary>
        private bool? _use_auth;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"use_auth", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool use_auth
        {
            get { return _use_auth ?? default(bool); }
            set { _use_auth = value; OnPropertyChanged("use_auth"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool use_authSpecified
            {
              get { return _use_auth != null; }
              // Setting true on an absent use_auth stores false, which marks it present without
              // turning authentication on.
              set { if(value == (_use_auth == null)){ _use_auth = value ? use_auth : (bool?) null; } }
            }
            private bool ShouldSerializeuse_auth() { return use_authSpecified; }
            private void Resetuse_auth() { use_authSpecified = false; }
        private bool? _use_ssl;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"use_ssl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool use_ssl
        {
            get { return _use_ssl ?? default(bool); }
            set { _use_ssl = value; OnPropertyChanged("use_ssl"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool use_sslSpecified
            {
              get { return _use_ssl != null; }
              set { if(value == (_use_ssl == null)){ _use_ssl = value ? use_ssl : (bool?) null; } }
            }
            private bool ShouldSerializeuse_ssl() { return use_sslSpecified; }
            private void Resetuse_ssl() { use_sslSpecified = false; }
        /// <summary>
        /// use_ssl and use_starttls are separate fields, and nothing here stops both from being
        /// true at once.
        /// </summary>
        private bool? _use_starttls;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"use_starttls", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool use_starttls
        {
            get { return _use_starttls ?? default(bool); }
            set { _use_starttls = value; OnPropertyChanged("use_starttls"); }
        }

            [global::System.Xml.Serialization.XmlIgnore]
            [global::System.ComponentModel.Browsable(false)]
            public bool use_starttlsSpecified
            {
              get { return _use_starttls != null; }
              set { if(value == (_use_starttls == null)){ _use_starttls = value ? use_starttls : (bool?) null; } }
            }
            private bool ShouldSerializeuse_starttls() { return use_starttlsSpecified; }
            private void Resetuse_starttls() { use_starttlsSpecified = false; }
        /// <summary>
        /// Holds fields met while reading that this contract does not declare; it is created lazily
        /// when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}
}
