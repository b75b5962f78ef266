namespace Tranquility.Net {
    using System;
    using System.Linq;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Text.Json.Serialization;

    using Newtonsoft.Json;

    /// <summary>
    /// Configuration of the outbound SMTP mail server.
    /// </summary>
    // Type: Smtp
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqSmtp : TqResource, IEquatable<TqSmtp>
    {
        public const string                     RESOURCE_TYPE = "Smtp";
        private string[]                        RequiredFields = { "_type" };

        //
        //  Fields
        //

        /// <summary>
        /// SMTP authentication information.
        /// </summary>
        [JsonProperty("authentication")]
        [JsonPropertyName("authentication")]
        public TqSmtpAuth                       Authentication { get; set; }

        /// <summary>
        /// SMTP server hostname.
        /// </summary>
        [JsonProperty("host")]
        [JsonPropertyName("host")]
        public string                           Host { get; set; }

        /// <summary>
        /// SMTP server port number. Defaults to 25 or 587 if <code>smtps</code> is true.
        /// </summary>
        [JsonProperty("port")]
        [JsonPropertyName("port")]
        public ushort?                          Port { get; set; }

        /// <summary>
        /// Use a SMTPS connection (connect to an encrypted port and secure the connection before issuing the SMTP <code>EHLO</code> command).
        /// </summary>
        [JsonProperty("smtps")]
        [JsonPropertyName("smtps")]
        public Boolean?                         Smtps { get; set; }

        /// <summary>
        /// The SMTP connection timeout in seconds.
        /// </summary>
        [DefaultValue(Defaults.Timeout)]
        [JsonProperty("timeout")]
        [JsonPropertyName("timeout")]
        public long?                            Timeout { get; set; }

        /// <summary>
        /// Validate TLS certificate on connection to a server using the <code>smtps</code> capability.
        /// </summary>
        [JsonProperty("validate_cert")]
        [JsonPropertyName("validate_cert")]
        public Boolean?                         ValidateCert { get; set; }

        // Instantiation

        public TqSmtp()
        {
            _Type = RESOURCE_TYPE;
            Timeout = Defaults.Timeout;
        }
        
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqSmtp(string _type)
        {
            _Type = _type;
        }

        public static class Defaults
        {
            public const long                   Timeout = 30L;
        }

        // Validation

        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }

        // Collections

        /// <summary>
        /// Embeddable resources. This contains related resources, such as events, notifications and associated custom fields. These resources are automatically retrieved if field selection has been applied which includes an _embedded element.
        /// </summary>
        [JsonProperty("_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources              Embedded { get; set; }

        /// <summary>
        /// Contains definitions of all embeddable resources (such as audit events and notifications).
        /// </summary>
        ///
        public class EmbeddableResources
        {
            public EmbeddableResources()
            {
            }
        }

        /// <summary>
        /// A patch representing the differences (or part of a resource) between two <see cref="TqSmtp"/> instances.
        /// </summary>
        public class Patch : PatchBase
        {
            /// <summary>
            /// SMTP authentication information.
            /// </summary>
            private TqSmtpAuth                 _authentication;
            [JsonProperty("authentication")]
            [JsonPropertyName("authentication")]
            public TqSmtpAuth                  Authentication
            {
                get => _authentication;
                set => Set(ref _authentication, value, "Authentication");
            }

            /// <summary>
            /// SMTP server hostname.
            /// </summary>
            private string                 _host;
            [JsonProperty("host")]
            [JsonPropertyName("host")]
            public string                  Host
            {
                get => _host;
                set => Set(ref _host, value, "Host");
            }

            /// <summary>
            /// SMTP server port number. Defaults to 25 or 587 if <code>smtps</code> is true.
            /// </summary>
            private ushort?                _port;
            [JsonProperty("port")]
            [JsonPropertyName("port")]
            public ushort?                 Port
            {
                get => _port;
                set => Set(ref _port, value, "Port");
            }

            /// <summary>
            /// Use a SMTPS connection (connect to an encrypted port and secure the connection before issuing the SMTP <code>EHLO</code> command).
            /// </summary>
            private Boolean?               _smtps;
            [JsonProperty("smtps")]
            [JsonPropertyName("smtps")]
            public Boolean?                Smtps
            {
                get => _smtps;
                set => Set(ref _smtps, value, "Smtps");
            }

            /// <summary>
            /// The SMTP connection timeout in seconds.
            /// </summary>
            private long?                  _timeout;
            [JsonProperty("timeout")]
            [JsonPropertyName("timeout")]
            public long?                   Timeout
            {
                get => _timeout;
                set => Set(ref _timeout, value, "Timeout");
            }

            /// <summary>
            /// Validate TLS certificate on connection to a server using the <code>smtps</code> capability.
            /// </summary>
            private Boolean?               _validate_cert;
            [JsonProperty("validate_cert")]
            [JsonPropertyName("validate_cert")]
            public Boolean?                ValidateCert
            {
                get => _validate_cert;
                set => Set(ref _validate_cert, value, "ValidateCert");
            }
        }

        /// <summary>
        /// Creates a patch by comparing the diffs between two <see cref="TqSmtp"/> instances.
        /// </summary>
        public Patch CreatePatch(TqSmtp original)
        {
            var                     ret = new Patch();

            if(Authentication != original.Authentication) {
                ret.Authentication = Authentication;
            }
            if(Host != original.Host) {
                ret.Host = Host;
            }
            if(Port != original.Port) {
                ret.Port = Port;
            }
            if(Smtps != original.Smtps) {
                ret.Smtps = Smtps;
            }
            if(Timeout != original.Timeout) {
                ret.Timeout = Timeout;
            }
            if(ValidateCert != original.ValidateCert) {
                ret.ValidateCert = ValidateCert;
            }
            return ret;
        }

        /// <summary>
        /// Applies a patch to the current instance.
        /// </summary>
        public TqSmtp ApplyPatch(Patch patch)
        {
            if(patch.IsFieldSet("Authentication") && Authentication != patch.Authentication) { Authentication = patch.Authentication; }
            if(patch.IsFieldSet("Host") && Host != patch.Host) { Host = patch.Host; }
            if(patch.IsFieldSet("Port") && Port != patch.Port) { Port = patch.Port; }
            if(patch.IsFieldSet("Smtps") && Smtps != patch.Smtps) { Smtps = patch.Smtps; }
            if(patch.IsFieldSet("Timeout") && Timeout != patch.Timeout) { Timeout = patch.Timeout ?? Defaults.Timeout; }
            if(patch.IsFieldSet("ValidateCert") && ValidateCert != patch.ValidateCert) { ValidateCert = patch.ValidateCert; }
            return this;
        }

        // Equality

        public bool Equals(TqSmtp other) =>
            other != null &&
            base.Equals(other) &&
            Authentication == other.Authentication &&
            Host == other.Host &&
            Port == other.Port &&
            Smtps == other.Smtps &&
            Timeout == other.Timeout &&
            ValidateCert == other.ValidateCert;

        public override bool Equals(object obj) =>
            Equals(obj as TqSmtp);

        public override int GetHashCode() =>
            (base.GetHashCode(), Authentication, Host, Port, Smtps, Timeout, ValidateCert).GetHashCode();

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqSmtp>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if(_Type != RESOURCE_TYPE) {
                throw new SerializationException($"Invalid resource type -- expected {RESOURCE_TYPE} got {_Type}");
            }
        }

        public static class Rels
        {
            public const string                 Edit = "rel/edit";
            public const string                 Self = "rel/self";
        }

        public static class FieldFilters
        {
            public const string                 Authentication = "authentication";
            public const string                 Host = "host";
            public const string                 Port = "port";
            public const string                 Smtps = "smtps";
            public const string                 Timeout = "timeout";
            public const string                 ValidateCert = "validate_cert";
        }
    }
}
