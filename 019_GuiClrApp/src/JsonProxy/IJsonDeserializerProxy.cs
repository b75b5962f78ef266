/*
 * Turns a JSON message string into an object of the requested type.
 */
namespace GuiClr.App.JsonProxy
{
    public interface IJsonDeserializerProxy
    {
        T DeserializeObject<T>(string messageToDeserialize);
    }
}
