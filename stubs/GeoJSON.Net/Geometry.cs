// Stand-in for GeoJSON.Net (not served): the GeoJSON geometries that 013's map component reads from and
// writes to the web map with Newtonsoft.Json, a Point (one position) and a Polygon (rings of positions).
// A position is written as GeoJSON has it, [longitude, latitude] with an optional altitude.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeoJSON.Net.Geometry
{
    [JsonConverter(typeof(PositionConverter))]
    public interface IPosition
    {
        double Latitude { get; }
        double Longitude { get; }
        double? Altitude { get; }
    }

    public class Position : IPosition
    {
        public Position(double latitude, double longitude, double? altitude = null)
        {
            Latitude = latitude;
            Longitude = longitude;
            Altitude = altitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
        public double? Altitude { get; }
    }

    public class Point
    {
        [JsonConstructor]
        public Point(IPosition coordinates)
        {
            Coordinates = coordinates ?? throw new ArgumentNullException(nameof(coordinates));
        }

        [JsonProperty("type")]
        public string Type => "Point";

        [JsonProperty("coordinates")]
        public IPosition Coordinates { get; }
    }

    /// <summary>A ring of positions; GeoJSON closes a polygon's ring by repeating its first position.</summary>
    [JsonConverter(typeof(LineStringConverter))]
    public class LineString
    {
        public LineString(IEnumerable<IPosition> coordinates)
        {
            Coordinates = coordinates.ToList().AsReadOnly();
        }

        public IReadOnlyCollection<IPosition> Coordinates { get; }
    }

    public class Polygon
    {
        [JsonConstructor]
        public Polygon(IEnumerable<LineString> coordinates)
        {
            Coordinates = (coordinates ?? throw new ArgumentNullException(nameof(coordinates))).ToList().AsReadOnly();
        }

        [JsonProperty("type")]
        public string Type => "Polygon";

        [JsonProperty("coordinates")]
        public IReadOnlyCollection<LineString> Coordinates { get; }
    }

    internal class PositionConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => typeof(IPosition).IsAssignableFrom(objectType);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            return Read(JArray.Load(reader));
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var position = (IPosition)value;
            writer.WriteStartArray();
            writer.WriteValue(position.Longitude);
            writer.WriteValue(position.Latitude);
            if (position.Altitude.HasValue)
            {
                writer.WriteValue(position.Altitude.Value);
            }
            writer.WriteEndArray();
        }

        internal static Position Read(JArray array)
        {
            if (array.Count < 2)
            {
                throw new JsonSerializationException("A GeoJSON position needs a longitude and a latitude.");
            }
            return new Position((double)array[1], (double)array[0], array.Count > 2 ? (double?)array[2] : null);
        }
    }

    internal class LineStringConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(LineString);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            return new LineString(JArray.Load(reader).Select(position => PositionConverter.Read((JArray)position)));
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteStartArray();
            foreach (IPosition position in ((LineString)value).Coordinates)
            {
                serializer.Serialize(writer, position, typeof(IPosition));
            }
            writer.WriteEndArray();
        }
    }
}
