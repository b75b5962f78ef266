namespace RUISDK_5_5_0
{
    //this class encapsulates a single handler
    //so the developer is responsible for providing a workable implementation of Handle and Close
    public abstract class RUIReachOutHandler
    {

        public abstract void Handle(string width, string height, int position, string message);

        public abstract void Close();

        /// <summary>
        /// Subclasses must implement this as well as Handle and Close; the meaning of the returned
        /// int is left to the implementation.
        /// </summary>
        public abstract int GetReadyForNext();

        public RUIReachOutHandler()
        {
        }

        ~RUIReachOutHandler()
        {
        }

    }
}
