/*
 * Accepts chunks of raw pipe bytes and hands back queued IPC messages one at a time.
 */
namespace GuiClr.App.Prodigy
{
    interface IPipeDataProcessor
    {
        byte Delimiter { get; }
        int MessageCount { get; }

        IJsonIpcMessageWrapper DequeueMessage();
        void EnqueueData(byte[] bytes, int length);
    }
}
