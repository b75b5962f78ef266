using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Linq;
using System.Threading.Tasks;
using NodaTime;
using Newtonsoft.Json;
using System.Reflection;
using System.Runtime.Serialization;

namespace Tranquility.Net
{
    /// <summary>
    /// A resource backed by TqResponse. New resources are created internally when
    /// a client calls TqResource.UseRel.
    /// </summary>
    public class TqResource : IEquatable<TqResource>, ICloneable
    {
        /// <summary>
        /// Constants that define the following media types.
        /// </summary>
        public const string MEDIA_TYPE = "application/json";

        /// <summary>
        /// Constants that define available link relations.
        /// </summary>
        public static class StandardRels
        {
            // Call TqResource.UseRel with this rel gets self URI
            public const string Self = "rel/self";

            // Link to add sub-resource type
            public const string Add = "rel/add";

            // Link to edit this resource
            public const string Edit = "rel/edit";

            // Link to delete this resource
            public const string Delete = "rel/delete";
        }

        /// <summary>
        /// Set to RESOURCE_TYPE by the parameterless constructors of derived types and to the raw
        /// "_type" value by their JSON constructors, so Validate can compare it after
        /// deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "_type")]
        [JsonPropertyName("_type")]
        public string _Type { get; protected set; } = string.Empty;

        /// <summary>
        /// Field metadata for a resource.
        /// </summary>
        [JsonProperty(PropertyName = "_field_metadata")]
        [JsonPropertyName("_field_metadata")]
        public Dictionary<string, TqFieldMetadata> _FieldMetadata { get; set; }

        /// <summary>
        /// Last modified timestamp for a resource.
        /// </summary>
        [JsonProperty(PropertyName = "_last_modified")]
        [JsonPropertyName("_last_modified")]
        public Instant _LastModified { get; set; }

        /// <summary>
        /// Links for a resource.
        /// </summary>
        [JsonProperty(PropertyName = "_links")]
        [JsonPropertyName("_links")]
        public Dictionary<string, string> _Links { get; set; }

        /// <summary>
        /// System ID for a resource. If set, signifies this resource exist on the
        /// server. This field should generally not be set when creating a resource.
        /// </summary>
        [JsonProperty(PropertyName = "_system_id")]
        [JsonPropertyName("_system_id")]
        public string _SystemId { get; set; }

        /// <summary>
        /// If true signifies this resource is in the trash can.
        /// </summary>
        [JsonProperty(PropertyName = "_trash")]
        [JsonPropertyName("_trash")]
        public bool? _Trash { get; set; }

        /// <summary>
        /// Create a new TqResource & TqRequest from a specified rel. If the rel is
        /// unavailble (more accurately not found) a TqLinkUnavailableException is
        /// thrown.
        ///
        /// Notice that Tranquility.Net hides some internal state so this interface
        /// only requires the rel. This is possible since every TqResource has an
        /// associated TqRequest (or it's derived specialized type).
        ///
        /// Any request made via this API will happen in said associated context.
        /// For example, in the following, Baz will implicitly use Foo's context.
        ///
        /// <code>
        /// TqResponse Foo = await Tranquility.Core.GetResourceAsync("foo");
        /// TqResponse Baz = await Foo.UseRel("bar").UseRel("baz").GetAsync();
        /// </code>
        /// </summary>
        /// <param name="rel">A valid rel for this resource.</param>
        /// <returns>A request to the specified resource.</returns>
        public virtual TqRequest UseRel(string rel)
        {
            // A resource built with new rather than through deserialization has no Context, so
            // following any link from it fails here before the rel is looked up.
            if (Context == null)
            {
                throw new InvalidOperationException("Resource has no Context!");
            }

            // A null rel or a missing _links map is treated the same as an unknown rel and ends in
            // TqLinkUnavailableException below.
            if (rel != null && _Links != null && _Links.TryGetValue(rel, out string href))
            {
                // The new request shares this resource's Context, so chained UseRel calls keep
                // working in the same request context.
                return new TqRequest(Context, href);
            }
            throw new TqLinkUnavailableException(rel);
        }

        /// <summary>
        /// Returns true if the specified rel is defined in this resource's
        /// _links hash.
        /// </summary>
        /// <param name="rel">A valid rel for this resource.</param>
        /// <returns>True if the rel is defined.</returns>
        public bool HasRel(string rel)
        {
            return rel != null && _Links != null && _Links.ContainsKey(rel);
        }

        /// <summary>
        /// Shorthand for UseRel("rel/delete").DeleteAsync();
        /// 
        /// Will throw a TqLinkUnavailableException if the rel/delete relation
        /// is not defined.
        /// </summary>
        public async Task<TqResponse> DeleteAsync()
        {
            // UseRel throws synchronously inside this async method, so a missing rel/delete link
            // surfaces as a faulted task rather than an immediate exception.
            return await UseRel(StandardRels.Delete).DeleteAsync();
        }

        /// <summary>
        /// Shorthand for UseRel("rel/edit").PatchAsync<PatchBase>(patch);
        ///
        /// Will throw a TqLinkUnavailableException if the rel/edit relation is
        /// not defined.
        ///
        /// Sends an HTTP PATCH request containing JSON representing the
        /// supplied PatchBase. This allows you to patch pretty much any
        /// TqResponse resource.
        /// </summary>
        public async Task<TqResponse> PatchAsync(PatchBase patch)
        {
            return await UseRel(StandardRels.Edit).PatchAsync(patch);
        }

        /// <summary>
        /// Shorthand for UseRel("rel/self").Fresh().GetAsync<T>();
        ///
        /// Will throw a TqLinkUnavailableException if the rel/self relation is
        /// not defined.
        ///
        /// Useful to fetch a fresh copy of this resource (i.e. bypass cache) or
        /// to convert a non-minimal resource to a minimal one.
        /// </summary>
        public async Task<T> ReloadAsync<T>() where T : TqResource
        {
            // Fresh is applied before GetAsync so the self link is fetched again rather than
            // answered from cache.
            return await UseRel(StandardRels.Self).Fresh().GetAsync<T>();
        }

        /// <summary>
        /// Returns true if the specified field is marked as required on this
        /// resource. This does not mean that the field is not present in a
        /// serialized instance of this resource.
        /// </summary>
        /// <param name="propertyName">Name of the C# property.</param>
        /// <returns>True if this field is required.</returns>
        public virtual bool IsFieldRequired(string propertyName)
        {
            return false;
        }

        /// <summary>
        /// Gets a unique ID for this resource.
        /// </summary>
        /// <returns>Null unless overridden.</returns>
        public virtual string GetUniqueId()
        {
            return null;
        }

        /// <summary>
        /// Compare this instance of the resource against another.
        /// </summary>
        /// <param name="other">Other resource to compare against.</param>
        /// <returns>True if other is equal to this instance.</returns>
        public bool Equals(TqResource other)
        {
            // _Links is not compared here, so two resources that differ only in links are equal.
            return other != null &&
                _LastModified == other._LastModified &&
                _FieldMetadata.DictionaryEqual(other._FieldMetadata) &&
                _SystemId == other._SystemId &&
                _Trash == other._Trash &&
                _Type == other._Type;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as TqResource);
        }

        public override int GetHashCode()
        {
            // Only fields compared by Equals contribute; _FieldMetadata contributes its entry count.
            return (_FieldMetadata?.Count,
                    _LastModified,
                    _SystemId,
                    _Trash,
                    _Type
                ).GetHashCode();
        }

        /// <summary>
        /// Returns a deep clone (deserialized from a serialization) of this
        /// instance.
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // The null context means the clone cannot follow links; derived types override this
            // and pass their own Context instead.
            return TranquilitySerializer.DeserializeResource<TqResource>(
                TranquilitySerializer.Serialize(this), (TqRequest)null);
        }

        /// <summary>
        /// Context for a TqResource, internal access only.
        /// </summary>
        internal TqRequest Context { get; private set; }

        // Called by Newtonsoft.Json if TqResponse was created through serialization.
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            // Context is only set through the StreamingContext given to the serializer; any other
            // context object leaves it null.
            Context = context.Context as TqRequest;

            // Validate runs after Context is set, so derived checks such as the _type match see
            // the fully deserialized resource.
            Validate();
        }

        /// <summary>
        /// Validation routine called upon deserialization of any resource. Useful
        /// for checking types are assigned to the right resources, etc. Called
        /// internally.
        /// </summary>
        internal virtual void Validate()
        {
        }

        #region Doing More Than Accessing The Fields

        /// <summary>
        /// Caches data about properties to it's annotation names.
        /// This allows us to look up the JsonProperty name of property
        /// wihout the cost of repeatedly using reflection.
        /// </summary>
        static readonly Dictionary<string, string> PropertyNameToJsonAttributeName = new Dictionary<string, string>();

        /// <summary>
        /// The cache is static and keyed by resource type and property name, and access to it
        /// is serialized with a lock.
        /// </summary>
        string GetJsonAttributeName(string propertyName)
        {
            string attributeName = string.Empty;
            string cacheKey = GetType().AssemblyQualifiedName + ":" + propertyName;

            lock (PropertyNameToJsonAttributeName)
            {
                if (PropertyNameToJsonAttributeName.ContainsKey(cacheKey))
                {
                    attributeName = PropertyNameToJsonAttributeName[cacheKey];
                }
                else
                {
                    PropertyInfo[] properties = GetType().GetProperties();
                    PropertyInfo property = properties.FirstOrDefault(p =>
                        p.Name.Equals(propertyName, StringComparison.Ordinal));

                    attributeName = property?.GetCustomAttribute<Newtonsoft.Json.JsonPropertyAttribute>()?.PropertyName;
                    // A property without a JsonProperty attribute, or with an unknown name, is cached
                    // as an empty string so the reflection lookup is not repeated.
                    attributeName = attributeName ?? string.Empty;

                    PropertyNameToJsonAttributeName[cacheKey] = attributeName;
                }
            }

            return attributeName;
        }

        /// <summary>
        /// Gets the FieldMetadata for the property of a C# resource instance.
        /// If none is found null is returned instead.
        /// </summary>
        /// <param name="propertyName">Property to look up.</param>
        /// <returns>FieldMetadata or null</returns>
        public TqFieldMetadata GetFieldMetadata(string propertyName)
        {
            // Any exception from the lookup is swallowed and reported as null, the same as a
            // missing entry.
            try
            {
                // No field metadata set (not fetched from server)
                if (_FieldMetadata == null || _FieldMetadata.Count == 0)
                {
                    return null;
                }

                // Get JSON attribute name used for field metadata e.g. "some_field"
                var jsonAttributeName = GetJsonAttributeName(propertyName);

                // Try to get the field metadata from the dictionary
                _FieldMetadata.TryGetValue(jsonAttributeName, out TqFieldMetadata fieldMetadata);
                return fieldMetadata;
            }
            catch (Exception)
            {
            }

            return null;
        }

        #endregion
    }
}
