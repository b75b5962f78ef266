using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;


namespace Tranquility.Net
{
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqNewUser : TqResource, System.IEquatable<TqNewUser>
    {

        private string[] RequiredFields = { "_type", "name", "password" };

        public TqNewUser() : base()
        {
            _Type = RESOURCE_TYPE;
        }

        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqNewUser(string _type)
        {
            _Type = _type;
        }

        [JsonProperty(PropertyName = "cloud_enabled")]
        [JsonPropertyName("cloud_enabled")]
        public bool? CloudEnabled { get; set; }

        [JsonProperty(PropertyName = "cloud_username")]
        [JsonPropertyName("cloud_username")]
        public string CloudUsername { get; set; }

        [JsonProperty(PropertyName = "domain")]
        [JsonPropertyName("domain")]
        public string Domain { get; set; }

        [JsonProperty(PropertyName = "email_addresses")]
        [JsonPropertyName("email_addresses")]
        public List<string> EmailAddresses { get; set; }

        [JsonProperty(PropertyName = "employee_id")]
        [JsonPropertyName("employee_id")]
        public string EmployeeId { get; set; }

        [JsonProperty(PropertyName = "first_name")]
        [JsonPropertyName("first_name")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "inactivity_timeout")]
        [JsonPropertyName("inactivity_timeout")]
        public long? InactivityTimeout { get; set; }

        [JsonProperty(PropertyName = "last_name")]
        [JsonPropertyName("last_name")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "name", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "note")]
        [JsonPropertyName("note")]
        public string Note { get; set; }

        [JsonProperty(PropertyName = "password", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "password_change_required")]
        [JsonPropertyName("password_change_required")]
        public bool? PasswordChangeRequired { get; set; }

        [JsonProperty(PropertyName = "password_expiration")]
        [JsonPropertyName("password_expiration")]
        public long? PasswordExpiration { get; set; }

        [JsonProperty(PropertyName = "phone_numbers")]
        [JsonPropertyName("phone_numbers")]
        public List<TqPhoneNumber> PhoneNumbers { get; set; }


        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }

        public class EmbeddableResources
        {
        }

        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }


        public bool Equals(TqNewUser other)
        {
            return other != null
                && base.Equals(other)
                && this.CloudEnabled == other.CloudEnabled
                && this.CloudUsername == other.CloudUsername
                && this.Domain == other.Domain
                && this.EmailAddresses.NullHandlingSequenceEqual(other.EmailAddresses)
                && this.EmployeeId == other.EmployeeId
                && this.FirstName == other.FirstName
                && this.InactivityTimeout == other.InactivityTimeout
                && this.LastName == other.LastName
                && this.Name == other.Name
                && this.Note == other.Note
                && this.Password == other.Password
                && this.PasswordChangeRequired == other.PasswordChangeRequired
                && this.PasswordExpiration == other.PasswordExpiration
                && this.PhoneNumbers.NullHandlingSequenceEqual(other.PhoneNumbers)
                ;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as TqNewUser);
        }

        public override int GetHashCode()
        {
            return (base.GetHashCode(),
                    CloudEnabled,
                    CloudUsername,
                    Domain,
                    EmailAddresses.NullHandlingSequenceHashCode(),
                    EmployeeId,
                    FirstName,
                    InactivityTimeout,
                    LastName,
                    Name,
                    Note,
                    Password,
                    PasswordChangeRequired,
                    PasswordExpiration,
                    PhoneNumbers?.Count).GetHashCode();
        }

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNewUser>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if (this._Type != TqNewUser.RESOURCE_TYPE)
            {
                throw new System.Runtime.Serialization.SerializationException("Invalid resource type -- expected NewUser got " + this._Type);
            }
        }

        public new static class FieldFilters
        {
            public const string CloudEnabled = "cloud_enabled";
            public const string CloudUsername = "cloud_username";
            public const string Domain = "domain";
            public const string EmailAddresses = "email_addresses";
            public const string EmployeeId = "employee_id";
            public const string FirstName = "first_name";
            public const string InactivityTimeout = "inactivity_timeout";
            public const string LastName = "last_name";
            public const string Note = "note";
            public const string PasswordChangeRequired = "password_change_required";
            public const string PasswordExpiration = "password_expiration";
            public const string PhoneNumbers = "phone_numbers";
        }

        public new const string RESOURCE_TYPE = "NewUser";
    }
}
