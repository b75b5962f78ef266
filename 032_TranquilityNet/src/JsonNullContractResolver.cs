/*
 * Newtonsoft.Json contract resolver that leaves out any property a PatchBase object reports as
 * unset, so patch bodies carry only assigned fields.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Tranquility.Net
{
    internal class JsonNullContractResolver : DefaultContractResolver
    {
        public static readonly JsonNullContractResolver Instance = new JsonNullContractResolver();

        protected override JsonProperty CreateProperty(System.Reflection.MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            // The check uses the member name, such as "EmailAddresses", not the JSON name. Objects
            // that are not PatchBase make this null, which becomes true, so every property is
            // written.
            property.ShouldSerialize = o => (o as PatchBase)?.IsFieldSet(property.UnderlyingName) ?? true;
            return property;
        }
    }
}
