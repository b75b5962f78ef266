using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using NodaTime;

namespace Tranquility.Net
{
    [System.CodeDom.Compiler.GeneratedCode("codegen.py", "1.0")]
    public class TqUser : TqResource, IEquatable<TqUser>
    {
        public const string RESOURCE_TYPE = "User";

        public static TqUser FromNewUser(TqNewUser tqNewUser)
        {
            return new TqUser
            {
                Domain = tqNewUser.Domain,
                EmailAddresses = tqNewUser.EmailAddresses,
                EmployeeId = tqNewUser.EmployeeId,
                FirstName = tqNewUser.FirstName,
                Id = Guid.NewGuid().ToString(),
                LastName = tqNewUser.LastName,
                Name = tqNewUser.Name,
                Note = tqNewUser.Note,
                PhoneNumbers = tqNewUser.PhoneNumbers
            };
        }

        private string[] RequiredFields = new[] {"_type", "id", "name"};

        public TqUser()
        {
            _Type = RESOURCE_TYPE;
        }

        [JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqUser(string _type)
        {
            _Type = _type;
        }

        /// <summary>When used as a query parameter, indetifies the domain of user IDs and/or email addresses.</summary>
        [JsonProperty(PropertyName = "domain")]
        [System.Text.Json.Serialization.JsonPropertyName("domain")]
        public string Domain { get; set; }

        /// <summary>Email addresses for this user.</summary>
        [JsonProperty(PropertyName = "email_addresses")]
        [System.Text.Json.Serialization.JsonPropertyName("email_addresses")]
        public List<string> EmailAddresses { get; set; }

        /// <summary>Azure A/D unique employee ID. Max length of 50 characters.</summary>
        [JsonProperty(PropertyName = "employee_id")]
        [System.Text.Json.Serialization.JsonPropertyName("employee_id")]
        public string EmployeeId { get; set; }

        /// <summary>First name of the user.</summary>
        [JsonProperty(PropertyName = "first_name")]
        [System.Text.Json.Serialization.JsonPropertyName("first_name")]
        public string FirstName { get; set; }

        /// <summary>Id of this user.</summary>
        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>Identity provider for this user. If not specified on creation, defaults to the requesting user's identity provider.</summary>
        [JsonProperty(PropertyName = "identity_provider")]
        [System.Text.Json.Serialization.JsonPropertyName("identity_provider")]
        public TqIdentityProvider? IdentityProvider { get; set; }

        /// <summary>Last name of the user.</summary>
        [JsonProperty(PropertyName = "last_name")]
        [System.Text.Json.Serialization.JsonPropertyName("last_name")]
        public string LastName { get; set; }

        /// <summary>Descriptive name for the user, usually a person's login name. Max length of 320 characters.</summary>
        [JsonProperty(PropertyName = "name", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>Notes about this user.</summary>
        [JsonProperty(PropertyName = "note")]
        [System.Text.Json.Serialization.JsonPropertyName("note")]
        public string Note { get; set; }

        /// <summary>Phone numbers for this user.</summary>
        [JsonProperty(PropertyName = "phone_numbers")]
        [System.Text.Json.Serialization.JsonPropertyName("phone_numbers")]
        public List<TqPhoneNumber> PhoneNumbers { get; set; }

        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }

        public override string GetUniqueId()
        {
            return Id;
        }

        #region Relationships

        public class EmbeddableResources
        {
            /// <summary>User account for this user.</summary>
            [JsonProperty(PropertyName = "rel/account")]
            [System.Text.Json.Serialization.JsonPropertyName("rel/account")]
            public TqUserAccount Account { get; set; }
        }

        [JsonProperty(PropertyName = "_embedded")]
        [System.Text.Json.Serialization.JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }

        public void EmbedAccount(TqUserAccount tqUserAccount)
        {
            if (tqUserAccount == null)
                return;
            if (Embedded == null)
                Embedded = new EmbeddableResources();
            Embedded.Account = tqUserAccount;
        }

        public static class Rels
        {
            /// <summary>User account for this user.</summary>
            public const string Account = "rel/account";

            /// <summary>Operation used to delete this user.</summary>
            public const string Delete = "rel/delete";

            /// <summary>Operation used to edit this user.</summary>
            public const string Edit = "rel/edit";

            /// <summary>Resets a specified user's password.</summary>
            public const string NewPassword = "rel/new_password";

            /// <summary>Simple GET to the resource.</summary>
            public const string Self = "rel/self";
        }

        #endregion

        #region Field Filters + Sort Order

        public static class FieldFilters
        {
            /// <summary>When used as a query parameter, indetifies the domain of user IDs and/or email addresses.</summary>
            public const string Domain = "domain";

            /// <summary>Email addresses for this user.</summary>
            public const string EmailAddresses = "email_addresses";

            /// <summary>Azure A/D unique employee ID. Max length of 50 characters.</summary>
            public const string EmployeeId = "employee_id";

            /// <summary>First name of the user.</summary>
            public const string FirstName = "first_name";

            /// <summary>Identity provider for this user. If not specified on creation, defaults to the requesting user's identity provider.</summary>
            public const string IdentityProvider = "identity_provider";

            /// <summary>Last name of the user.</summary>
            public const string LastName = "last_name";

            /// <summary>Notes about this user.</summary>
            public const string Note = "note";

            /// <summary>Phone numbers for this user.</summary>
            public const string PhoneNumbers = "phone_numbers";
        }

        #endregion

        #region Patching

        public class Patch : PatchBase
        {
            [JsonProperty(PropertyName = "email_addresses")]
            [System.Text.Json.Serialization.JsonPropertyName("email_addresses")]
            public List<string> EmailAddresses
            {
                get => _email_addresses;
                set => Set(ref _email_addresses, value);
            }

            [JsonProperty(PropertyName = "employee_id")]
            [System.Text.Json.Serialization.JsonPropertyName("employee_id")]
            public string EmployeeId
            {
                get => _employee_id;
                set => Set(ref _employee_id, value);
            }

            [JsonProperty(PropertyName = "first_name")]
            [System.Text.Json.Serialization.JsonPropertyName("first_name")]
            public string FirstName
            {
                get => _first_name;
                set => Set(ref _first_name, value);
            }

            [JsonProperty(PropertyName = "last_name")]
            [System.Text.Json.Serialization.JsonPropertyName("last_name")]
            public string LastName
            {
                get => _last_name;
                set => Set(ref _last_name, value);
            }

            [JsonProperty(PropertyName = "note")]
            [System.Text.Json.Serialization.JsonPropertyName("note")]
            public string Note
            {
                get => _note;
                set => Set(ref _note, value);
            }

            [JsonProperty(PropertyName = "phone_numbers")]
            [System.Text.Json.Serialization.JsonPropertyName("phone_numbers")]
            public List<TqPhoneNumber> PhoneNumbers
            {
                get => _phone_numbers;
                set => Set(ref _phone_numbers, value);
            }

            private List<string> _email_addresses;
            private string _employee_id;
            private string _first_name;
            private string _last_name;
            private string _note;
            private List<TqPhoneNumber> _phone_numbers;
        }

        public Patch CreatePatch(TqUser original)
        {
            var result = new Patch();

            if (!EmailAddresses.NullHandlingSequenceEqual(original.EmailAddresses))
                result.EmailAddresses = EmailAddresses;

            if (EmployeeId != original.EmployeeId)
                result.EmployeeId = EmployeeId;

            if (FirstName != original.FirstName)
                result.FirstName = FirstName;

            if (LastName != original.LastName)
                result.LastName = LastName;

            if (Note != original.Note)
                result.Note = Note;

            if (!PhoneNumbers.NullHandlingSequenceEqual(original.PhoneNumbers))
                result.PhoneNumbers = PhoneNumbers;

            return result;
        }

        public TqUser ApplyPatch(Patch patch)
        {
            if (patch.IsFieldSet("EmailAddresses"))
            {
                if (!EmailAddresses.NullHandlingSequenceEqual(patch.EmailAddresses))
                    EmailAddresses = patch.EmailAddresses;
            }

            if (patch.IsFieldSet("EmployeeId"))
            {
                if (EmployeeId != patch.EmployeeId)
                    EmployeeId = patch.EmployeeId;
            }

            if (patch.IsFieldSet("FirstName"))
            {
                if (FirstName != patch.FirstName)
                    FirstName = patch.FirstName;
            }

            if (patch.IsFieldSet("LastName"))
            {
                if (LastName != patch.LastName)
                    LastName = patch.LastName;
            }

            if (patch.IsFieldSet("Note"))
            {
                if (Note != patch.Note)
                    Note = patch.Note;
            }

            if (patch.IsFieldSet("PhoneNumbers"))
            {
                if (!PhoneNumbers.NullHandlingSequenceEqual(patch.PhoneNumbers))
                    PhoneNumbers = patch.PhoneNumbers;
            }

            return this;
        }

        #endregion

        #region Equality

        public bool Equals(TqUser other)
        {
            return other != null && base.Equals(other) && Domain == other.Domain && EmailAddresses.NullHandlingSequenceEqual(other.EmailAddresses) && EmployeeId == other.EmployeeId && FirstName == other.FirstName && Id == other.Id && IdentityProvider == other.IdentityProvider && LastName == other.LastName && Name == other.Name && Note == other.Note && PhoneNumbers.NullHandlingSequenceEqual(other.PhoneNumbers);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TqUser);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCodeOrdinal();
        }

        #endregion

        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqUser>(TranquilitySerializer.Serialize(this, false), Context);
        }

        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE)
                throw new System.Runtime.Serialization.SerializationException("Invalid resource type -- expected User got " + _Type);
        }
    }
}
