/*
 * Passes a string straight to Json.NET's JsonConvert.DeserializeObject, so callers can substitute
 * the deserializer through the interface.
 */
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.App.JsonProxy
{
    [ExcludeFromCodeCoverage]
    public class JsonDeserializerProxy : IJsonDeserializerProxy
    {
        public T DeserializeObject<T>(string messageToDeserialize)
        {
            return JsonConvert.DeserializeObject<T>(messageToDeserialize);
        }
    }
}
