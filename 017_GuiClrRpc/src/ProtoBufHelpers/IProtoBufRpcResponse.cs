using EagleClr;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    /// <summary>
    /// This interface will be applied to all of our ProtoBuf response objects
    /// so we can verify the response was successful before doing anything with it.
    /// </summary>
    public interface IProtoBufRpcResponse
    {
        /// <summary>
        /// This property should be set after deserializing the response.
        /// </summary>
        Error Error { get; }
    }
}
