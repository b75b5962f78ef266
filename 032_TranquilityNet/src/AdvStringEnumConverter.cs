/*
 * Deserializes enum values like StringEnumConverter, but if the base conversion throws for any
 * reason it does not fail: a nullable enum target gets null, and a plain enum target gets the
 * member for the integer passed to the constructor.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Tranquility.Net
{
    // https://stackoverflow.com/questions/21498150/how-to-use-default-value-in-enum-if-not-exist-a-value/46016170
    public class AdvStringEnumConverter : StringEnumConverter
    {
        private readonly int _defaultValue;

        public AdvStringEnumConverter(int defaultValue)
        {
            _defaultValue = defaultValue;
        }

        // https://www.newtonsoft.com/json/help/html/DeserializeWithJsonNetNullable.htm
        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            try
            {
                return base.ReadJson(reader, objectType, existingValue, serializer);
            }
            catch (Exception)
            {
                // Nullable.GetUnderlyingType is non-null only for Nullable<T>. So an enum?
                // property becomes null, while a plain enum becomes _defaultValue converted with
                // Enum.ToObject, e.g. 0 for its zero member.
                bool isNullable = Nullable.GetUnderlyingType(objectType) != null;
                if (isNullable)
                {
                    return null;
                }
                return Enum.ToObject(objectType, _defaultValue);
            }
        }
    }
}
