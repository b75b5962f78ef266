/*
 * Turns any object into its JSON string form.
 */
namespace GuiClr.App.JsonProxy
{
    public interface IJsonSerializerProxy
    {
        string SerializeObject(object objectToSerialize);
    }
}
