/*
 * Read-only tracking record: name, action, and cluster collection ids as one string.
 */
namespace GuiClr.App.DataTracking
{
    public interface IDataEntry
    {
        string Name { get; }

        string Action { get; }

        string ClusterDataCollectionGids { get; }
    }
}
