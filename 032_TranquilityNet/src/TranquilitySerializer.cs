/*
 * Wraps Json.NET with NodaTime support and turns Json.NET failures into TqSerializationException.
 * Three shared serializers cover plain deserialization, resource serialization that omits nulls,
 * and resource serialization that writes nulls. Resource deserialization instead builds a fresh
 * serializer per call so the originating TqRequest rides in its StreamingContext. The Stream and
 * string Serialize overloads wrap their target in a JsonWriter and delegate to the JsonWriter
 * overload.
 */
using Newtonsoft.Json;
using NodaTime;
using NodaTime.Serialization.JsonNet;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Tranquility.Net.JsonConverters;

namespace Tranquility.Net
{
    public static class TranquilitySerializer
    {
        /// <summary>
        /// Used only by Deserialize&lt;T&gt;; it has no resource converter, so it suits plain
        /// types.
        /// </summary>
        static readonly JsonSerializer JsonSerializer = new JsonSerializer
        {
            DefaultValueHandling = DefaultValueHandling.Populate,
            NullValueHandling = NullValueHandling.Ignore
        }.ConfigureForNodaTime(DateTimeZoneProviders.Bcl);
        /// <summary>
        /// Default for Serialize: null members are omitted from the output.
        /// </summary>
        static readonly JsonSerializer JsonResourceSerializer = new JsonSerializer
        {
            DefaultValueHandling = DefaultValueHandling.Populate,
            NullValueHandling = NullValueHandling.Ignore,
            Converters = { GenericTqResourceConverter.Instance }
        }.ConfigureForNodaTime(DateTimeZoneProviders.Bcl);

        /// <summary>
        /// Chosen when includeNulls is true, e.g. for PatchBase bodies; null members are written
        /// out.
        /// </summary>
        static readonly JsonSerializer JsonResourceNullSerializer = new JsonSerializer
        {
            ContractResolver = new JsonNullContractResolver(),
            DefaultValueHandling = DefaultValueHandling.Populate,
            NullValueHandling = NullValueHandling.Include,
            Converters = { GenericTqResourceConverter.Instance }
        }.ConfigureForNodaTime(DateTimeZoneProviders.Bcl);

        static JsonSerializer GetJsonSerializer(TqRequest? context)
        {
            // Not cached, because each call carries its own request. Populate fills members absent
            // from the JSON with their declared default values.
            JsonSerializer jsonSerializer = new JsonSerializer
            {
                DefaultValueHandling = DefaultValueHandling.Populate,
                NullValueHandling = NullValueHandling.Ignore,
                Context = new StreamingContext(default(StreamingContextStates), context)
            };
            jsonSerializer.Converters.Add(GenericTqResourceConverter.Instance);
            return jsonSerializer.ConfigureForNodaTime(DateTimeZoneProviders.Bcl);
        }

        public static T DeserializeResource<T>(JsonReader jsonReader, TqRequest? context = null) where T: TqResource
        {
            try
            {
                var jsonSerializer = GetJsonSerializer(context);
                var result = jsonSerializer.Deserialize<T>(jsonReader);
                // A JSON null literal deserializes to null; it is rejected here so callers never
                // receive null.
                if (result is null)
                {
                    throw new TqSerializationException($"Unable to deserialize {typeof(T)}");
                }

                return result;
            }
            catch (Exception ex) when (ex is JsonSerializationException || ex is TargetInvocationException)
            {
                // Just trap the serialization error as an exception and throw the TqSerializationException
                // This is so old Tranquility.NET clients continue to function if they receive a
                // field they weren't expecting (e.g. new version of Tranquility server).
                throw new TqSerializationException($"Unable to deserialize {typeof(T)}", ex);
            }
        }

        public static T DeserializeResource<T>(string serialized, TqRequest? context = null) where T : TqResource
        {
            using (var stringReader = new StringReader(serialized))
            using (JsonReader jsonReader = new JsonTextReader(stringReader))
            {
                return DeserializeResource<T>(jsonReader, context);
            }
        }

        public static T Deserialize<T>(string serialized)
        {
            try
            {
                using (var stringReader = new StringReader(serialized))
                using (JsonReader jsonReader = new JsonTextReader(stringReader))
                {
                    // Uses the shared serializer, so no request context is available to converters
                    // here.
                    var result = JsonSerializer.Deserialize<T>(jsonReader);
                    if (result is null)
                    {
                        throw new TqSerializationException($"Unable to deserialize {typeof(T)}");
                    }

                    return result;
                }
            }
            catch (Exception ex) when (ex is JsonSerializationException || ex is TargetInvocationException)
            {
                // Just trap the serialization error as an exception and throw the TqSerializationException
                // This is so old Tranquility.NET clients continue to function if they receive a
                // field they weren't expecting (e.g. new version of Tranquility server).
                throw new TqSerializationException($"Unable to deserialize {typeof(T)}", ex);
            }
        }

        public static void Serialize(JsonWriter jsonWriter, object value, bool includeNulls = false)
        {
            try
            {
                // Null handling is chosen per call by picking between the two shared resource
                // serializers.
                if (includeNulls)
                {
                    JsonResourceNullSerializer.Serialize(jsonWriter, value);
                }
                else
                {
                    JsonResourceSerializer.Serialize(jsonWriter, value);
                }
            }
            catch (JsonSerializationException ex)
            {
                throw new TqSerializationException("Unable to serialize", ex);
            }
        }

        public static void Serialize(Stream stream, object value, bool includeNulls = false)
        {
            // UTF-8 without a byte order mark and a 1024-byte buffer. leaveOpen is true, so
            // disposing the writers flushes into the stream without closing it, letting the caller
            // seek and read it.
            using (var streamWriter = new StreamWriter(stream, new UTF8Encoding(false), 1024, true))
            using (JsonWriter jsonWriter = new JsonTextWriter(streamWriter))
            {
                Serialize(jsonWriter, value, includeNulls);
            }
        }

        public static string Serialize(object value, bool includeNulls = false)
        {
            var stringBuilder = new StringBuilder();
            var stringWriter = new StringWriter(stringBuilder);
            // Disposing the JsonTextWriter flushes its output into stringBuilder, which is read
            // only after the using block ends.
            using (JsonWriter jsonWriter = new JsonTextWriter(stringWriter))
            {
                Serialize(jsonWriter, value, includeNulls);
            }

            return stringBuilder.ToString();
        }
    }
}
