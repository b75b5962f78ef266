using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System;

namespace Tranquility.Net {
    [GeneratedCode("codegen.py", "1.0")]
    public class TqDeviceSearch : IEquatable<TqDeviceSearch> {

        [JsonProperty(PropertyName = "driver_type")]
        [System.Text.Json.Serialization.JsonPropertyName("driver_type")]
        public string DriverType { get; set; }

        [JsonProperty(PropertyName = "host")]
        [System.Text.Json.Serialization.JsonPropertyName("host")]
        public string Host { get; set; }

        [JsonProperty(PropertyName = "ip_end_address")]
        [System.Text.Json.Serialization.JsonPropertyName("ip_end_address")]
        public string IpEndAddress { get; set; }

        [JsonProperty(PropertyName = "ip_start_address")]
        [System.Text.Json.Serialization.JsonPropertyName("ip_start_address")]
        public string IpStartAddress { get; set; }

        [JsonProperty(PropertyName = "password")]
        [System.Text.Json.Serialization.JsonPropertyName("password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "port")]
        [System.Text.Json.Serialization.JsonPropertyName("port")]
        public long Port { get; set; }

        [JsonProperty(PropertyName = "username")]
        [System.Text.Json.Serialization.JsonPropertyName("username")]
        public string Username { get; set; }

        public bool Equals(TqDeviceSearch other) {
            return other != null
                && DriverType == other.DriverType
                && Host == other.Host
                && IpEndAddress == other.IpEndAddress
                && IpStartAddress == other.IpStartAddress
                && Password == other.Password
                && Port == other.Port
                && Username == other.Username;
        }

        public override bool Equals(object obj) {
            return Equals(obj as TqDeviceSearch);
        }

        public static bool operator ==(TqDeviceSearch lhs, TqDeviceSearch rhs) {
            if(lhs is null) return rhs is null;

            return lhs.Equals(rhs);
        }

        public static bool operator !=(TqDeviceSearch lhs, TqDeviceSearch rhs) {
            return !(lhs == rhs);
        }

        public override int GetHashCode() {
            return (DriverType, Host, IpEndAddress, IpStartAddress, Password, Port, Username).GetHashCode();
        }
    }
}
