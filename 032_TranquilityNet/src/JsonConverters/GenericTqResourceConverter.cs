using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

// ReSharper disable StaticMemberInGenericType

namespace Tranquility.Net.JsonConverters
{
  internal class GenericTqResourceConverter : JsonConverter
  {
    /// <summary>
    /// Single instance of this converter, because it doesn't do any configuration.
    /// </summary>
    public static readonly GenericTqResourceConverter Instance = new GenericTqResourceConverter();

    /// <summary>
    /// The assembly scan runs once, on first read, and is shared by all instances.
    /// </summary>
    private static readonly Lazy<Dictionary<string, Type>> _tqTypes =
      new Lazy<Dictionary<string, Type>>(GetTqTypes);

    /// <summary>
    /// Maps the names of all top-level TqResource types in this assembly to their types.
    /// Multiple types with the same name are reported by a debug assertion.
    /// </summary>
    private static Dictionary<string, Type> GetTqTypes()
    {
      var ourTypes =
        Assembly.GetExecutingAssembly().GetTypes()
          // get all types
          .Where(t => typeof(TqResource).IsAssignableFrom(t))
          .Where(t => !t.FullName.Contains('+')); // exclude nested types

      // detect multiple types with the same name
      var typesByName = ourTypes.GroupBy(t => t.Name, t => t.FullName);
      var multiTypes = string.Join(",", typesByName.Where(g => g.Count() > 1).SelectMany(g => g));
      // The assertion only fires in debug builds; in release, a duplicate name makes ToDictionary
      // throw instead.
      Debug.Assert(typesByName.All(g => g.Count() == 1), "Multiple Tranquility types have the same name: " + multiTypes);

      return ourTypes.ToDictionary(t => t.Name, t => t);
    }

    /// <summary>
    /// Only the two exact base types match, so concrete subclasses deserialize normally and do not
    /// re-enter this converter.
    /// </summary>
    public override bool CanConvert(Type objectType) => typeof(TqResource) == objectType || typeof(TqResourceCollection) == objectType;

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
      var jsonObject = JObject.Load(reader);

      if (jsonObject.TryGetValue("_type", out var typeToken))
      {
        // We should already have a type, but if somehow TQ comes up with a different fully qualified name from
        // ours, this mapping method will still work (because we're using just the type name).
        var typeName = typeToken.Value<string>();

        // Trivial difference
        typeName = typeName.Replace(".", "");

        // Server names map to local classes by dropping dots and adding "Tq", so "Foo.Bar" looks
        // up "TqFooBar".
        typeName = "Tq" + typeName;

        if (_tqTypes.Value.TryGetValue(typeName, out var jType))
        {
          return jsonObject.ToObject(jType, serializer);
        }
      }
      // An object with no "_type" or an unknown type name yields null instead of throwing, so
      // callers must handle null.
      return null;
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
  }
}
