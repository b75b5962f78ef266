/*
 * Declares a disposable blob store. Post sends string data to a path in a cluster, and Fetch
 * returns bytes or an error through FetchHandler.
 */
namespace GuiClr.App
{
    public delegate void FetchHandler(EagleClr.Error error, byte[] image);

    public interface IBlobsManager : System.IDisposable
    {
        void Post(ClusterGid cluster, string path, string data, PostHandler handler);
        void Fetch(ClusterGid cluster, string path, FetchHandler handler);
    }
}
