/*
 * An IPC message: a type tag plus a string payload.
 */
namespace GuiClr.App.Prodigy
{
    public interface IJsonIpcMessageWrapper
    {
        IpcMessageType Type { get; }
        string Data { get; }
    }
}
