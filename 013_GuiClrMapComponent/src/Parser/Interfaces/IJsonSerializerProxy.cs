/*
 * Abstracts turning any object into its serialized string form.
 */
namespace GuiClr.MapComponent.Parser.Interfaces
{
    public interface IJsonSerializerProxy
    {
        string SerializeObject(object objectToSerialize);
    }
}
