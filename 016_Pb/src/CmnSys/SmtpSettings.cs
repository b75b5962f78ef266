/*
 * Holds the settings for sending mail over SMTP as a protobuf-net contract: server name and
 * address, login, sender identity, a timeout, a port and two switches. Every field keeps a
 * nullable backing value, so stored settings can tell an unset field from one set to "", 0 or
 * false, while each getter falls back to that default. Each field has a paired Specified flag plus
 * ShouldSerialize and Reset methods that the serializer finds by name, so unset fields stay off
 * the wire. Setters raise PropertyChanged, and unknown wire fields are kept in the extension
 * object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Pb.CmnSys
{
    [global::System.Serializable, ProtoContract(Name = @"SmtpSettings")]
    public class SmtpSettings : IExtensible, INotifyPropertyChanged
    {
        /// <summary>
        /// Null means the name was never set; the getter then returns "", so check
        /// server_nameSpecified to tell empty from absent.
        /// </summary>
        private string _server_name = null;
        [ProtoMember(1, IsRequired = false, Name = @"server_name", DataFormat = DataFormat.Default)]
        public string server_name
        {
            get => _server_name ?? "";
            set { _server_name = value; OnPropertyChanged(nameof(server_name)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool server_nameSpecified
        {
            get => _server_name != null;
            // Only a change in presence acts: true on an unset name stores "", false clears it,
            // and an already set name is kept as it is.
            set { if (value == (_server_name == null)) _server_name = value ? this.server_name : null; }
        }
        /// <summary>
        /// The ShouldSerialize method lets the serializer skip an unset name; the Reset method
        /// returns it to unset.
        /// </summary>
        private bool ShouldSerializeserver_name() => server_nameSpecified;
        private void Resetserver_name() => server_nameSpecified = false;

        private string _server_address = null;
        [ProtoMember(2, IsRequired = false, Name = @"server_address", DataFormat = DataFormat.Default)]
        public string server_address
        {
            get => _server_address ?? "";
            // Stores the value as given; assigning null makes the field unset again while the
            // getter keeps returning "".
            set { _server_address = value; OnPropertyChanged(nameof(server_address)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool server_addressSpecified
        {
            get => _server_address != null;
            set { if (value == (_server_address == null)) _server_address = value ? this.server_address : null; }
        }
        private bool ShouldSerializeserver_address() => server_addressSpecified;
        private void Resetserver_address() => server_addressSpecified = false;

        private string _username = null;
        [ProtoMember(3, IsRequired = false, Name = @"username", DataFormat = DataFormat.Default)]
        public string username
        {
            get => _username ?? "";
            set { _username = value; OnPropertyChanged(nameof(username)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool usernameSpecified
        {
            get => _username != null;
            set { if (value == (_username == null)) _username = value ? this.username : null; }
        }
        private bool ShouldSerializeusername() => usernameSpecified;
        private void Resetusername() => usernameSpecified = false;

        private string _password = null;
        [ProtoMember(4, IsRequired = false, Name = @"password", DataFormat = DataFormat.Default)]
        public string password
        {
            // Returns "" when unset, so an empty password and an absent one read the same unless
            // passwordSpecified is checked.
            get => _password ?? "";
            set { _password = value; OnPropertyChanged(nameof(password)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool passwordSpecified
        {
            get => _password != null;
            set { if (value == (_password == null)) _password = value ? this.password : null; }
        }
        private bool ShouldSerializepassword() => passwordSpecified;
        private void Resetpassword() => passwordSpecified = false;

        private string _sender_address = null;
        /// <summary>
        /// Field numbers 1 to 10 are each setting's identity on the wire; the C# names can change
        /// but a number must not be reused.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"sender_address", DataFormat = DataFormat.Default)]
        public string sender_address
        {
            get => _sender_address ?? "";
            set { _sender_address = value; OnPropertyChanged(nameof(sender_address)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool sender_addressSpecified
        {
            get => _sender_address != null;
            set { if (value == (_sender_address == null)) _sender_address = value ? this.sender_address : null; }
        }
        private bool ShouldSerializesender_address() => sender_addressSpecified;
        private void Resetsender_address() => sender_addressSpecified = false;

        private string _sender_name = null;
        [ProtoMember(6, IsRequired = false, Name = @"sender_name", DataFormat = DataFormat.Default)]
        public string sender_name
        {
            get => _sender_name ?? "";
            set { _sender_name = value; OnPropertyChanged(nameof(sender_name)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool sender_nameSpecified
        {
            get => _sender_name != null;
            set { if (value == (_sender_name == null)) _sender_name = value ? this.sender_name : null; }
        }
        private bool ShouldSerializesender_name() => sender_nameSpecified;
        private void Resetsender_name() => sender_nameSpecified = false;

        private uint? _timeout_period = null;
        [ProtoMember(7, IsRequired = false, Name = @"timeout_period", DataFormat = DataFormat.TwosComplement)]
        public uint timeout_period
        {
            // Unset reads back as 0, so code that treats 0 as a real timeout must check
            // timeout_periodSpecified first.
            get => _timeout_period ?? default;
            set { _timeout_period = value; OnPropertyChanged(nameof(timeout_period)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool timeout_periodSpecified
        {
            get => _timeout_period != null;
            // True on an unset period stores 0, false clears the value, and neither raises
            // PropertyChanged.
            set { if (value == (_timeout_period == null)) _timeout_period = value ? new uint?(timeout_period) : null; }
        }
        private bool ShouldSerializetimeout_period() => timeout_periodSpecified;
        private void Resettimeout_period() => timeout_periodSpecified = false;

        private uint? _server_port = null;
        /// <summary>
        /// TwosComplement on a uint is a plain varint: a port such as 587 takes two bytes, and an
        /// unset port reads as 0.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"server_port", DataFormat = DataFormat.TwosComplement)]
        public uint server_port
        {
            get => _server_port ?? default;
            set { _server_port = value; OnPropertyChanged(nameof(server_port)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool server_portSpecified
        {
            get => _server_port != null;
            set { if (value == (_server_port == null)) _server_port = value ? new uint?(server_port) : null; }
        }
        private bool ShouldSerializeserver_port() => server_portSpecified;
        private void Resetserver_port() => server_portSpecified = false;

        private bool? _use_auth = null;
        /// <summary>
        /// bool? gives three states, unset, false and true; the getter folds unset into false, so
        /// only use_authSpecified shows whether false was chosen.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"use_auth", DataFormat = DataFormat.Default)]
        public bool use_auth
        {
            get => _use_auth ?? default;
            set { _use_auth = value; OnPropertyChanged(nameof(use_auth)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool use_authSpecified
        {
            get => _use_auth != null;
            // True on an unset flag stores false; the flag becomes true only through the use_auth
            // setter.
            set { if (value == (_use_auth == null)) _use_auth = value ? new bool?(use_auth) : null; }
        }
        private bool ShouldSerializeuse_auth() => use_authSpecified;
        private void Resetuse_auth() => use_authSpecified = false;

        private bool? _use_ssl = null;
        [ProtoMember(10, IsRequired = false, Name = @"use_ssl", DataFormat = DataFormat.Default)]
        public bool use_ssl
        {
            // Same three-state rule as use_auth: an unset use_ssl reads as false.
            get => _use_ssl ?? default;
            set { _use_ssl = value; OnPropertyChanged(nameof(use_ssl)); }
        }
        [XmlIgnore, Browsable(false)]
        public bool use_sslSpecified
        {
            get => _use_ssl != null;
            set { if (value == (_use_ssl == null)) _use_ssl = value ? new bool?(use_ssl) : null; }
        }
        private bool ShouldSerializeuse_ssl() => use_sslSpecified;
        private void Resetuse_ssl() => use_sslSpecified = false;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raised on every setter call, even when the new value equals the old one, since no
            // setter compares values.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface member, reached only through IExtensible; the field starts null and
        /// is created on the first call with createIfMissing true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
