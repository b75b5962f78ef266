/*
 * Wraps Json.NET's JsonConvert.SerializeObject behind an interface and serializes with default
 * settings.
 */
using GuiClr.MapComponent.Parser.Interfaces;
using Newtonsoft.Json;

namespace GuiClr.MapComponent.Parser
{
    public class JsonSerializerProxy : IJsonSerializerProxy
    {
        public string SerializeObject(object objectToSerialize) => JsonConvert.SerializeObject(objectToSerialize);
    }
}
