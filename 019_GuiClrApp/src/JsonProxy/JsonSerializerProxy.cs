/*
 * Forwards any object to Json.NET's JsonConvert.SerializeObject with default settings; the pipe
 * server accepts a substitute through the interface.
 */
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.App.JsonProxy
{
    [ExcludeFromCodeCoverage]
    public class JsonSerializerProxy : IJsonSerializerProxy
    {
        public string SerializeObject(object objectToSerialize)
        {
            return JsonConvert.SerializeObject(objectToSerialize);
        }
    }
}
