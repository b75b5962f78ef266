#pragma warning disable CS0105
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.Extensions.Caching.Memory;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using Ardalis.GuardClauses;
using NodaTime;

namespace Tranquility.Net
{
    /// <summary>Contains settings for SMTP Authentication</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqSmtpAuth : IEquatable<TqSmtpAuth> {
        /// <summary>
        /// Auth password
        /// </summary>
        [JsonProperty(PropertyName = "password")]
        [JsonPropertyName("password")]
        public string Password {get; set;}

        /// <summary>
        /// The type of authentication to perform.
        ///    Default value:
        ///        TqSmtpAuthType.Plain
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        [JsonPropertyName("type")]
        [DefaultValue(TqSmtpAuthType.Plain)]
        public TqSmtpAuthType Type {get; set;}

        /// <summary>
        /// Auth username
        /// </summary>
        [JsonProperty(PropertyName = "username")]
        [JsonPropertyName("username")]
        public string Username {get; set;}

        public static class Defaults
        {
            public const TqSmtpAuthType Type = TqSmtpAuthType.Plain;
        }

        public bool Equals(TqSmtpAuth other) => other != null &&
            Password == other.Password &&
            Type == other.Type &&
            Username == other.Username;
        public override bool Equals(object obj) => Equals(obj as TqSmtpAuth);
        public static bool operator == (TqSmtpAuth lhs, TqSmtpAuth rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqSmtpAuth lhs, TqSmtpAuth rhs) => !(lhs == rhs);
        public override int GetHashCode() => (Password, Type, Username).GetHashCode();
    }
}
