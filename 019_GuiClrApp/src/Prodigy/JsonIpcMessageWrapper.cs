/*
 * Envelope for every pipe message: StringEnumConverter writes the type as its member name, and
 * data carries a payload already serialized to a JSON string, so it appears escaped inside the
 * envelope.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.App.Prodigy
{
    [ExcludeFromCodeCoverage]
    public class JsonIpcMessageWrapper : IJsonIpcMessageWrapper
    {
        [JsonProperty("type"), JsonConverter(typeof(StringEnumConverter))]
        public IpcMessageType Type { get; private set; }

        [JsonProperty("data")]
        public string Data { get; private set; }

        public JsonIpcMessageWrapper()
        {
        }

        public JsonIpcMessageWrapper(IpcMessageType type, string data)
        {
            Type = type;
            Data = data;
        }
    }
}
