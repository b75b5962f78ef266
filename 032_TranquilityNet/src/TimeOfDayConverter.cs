/*
 * Json.NET converter that reads the current string token into a TqTimeOfDay and writes any value
 * back as the string its ToString returns.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Tranquility.Net
{
    public class TimeOfDayConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            return new TqTimeOfDay(reader.Value as string);
        }

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            // JToken.FromObject on a string yields a string token, so the output is a quoted JSON
            // string.
            JToken.FromObject(value.ToString()).WriteTo(writer);
        }
    }
}
