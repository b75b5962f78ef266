using System;
using System.Threading.Tasks;

namespace GuiClr.App.Prodigy
{
    /// <summary>
    /// A named-pipe endpoint to the web viewer; messages are split by Delimiter and capped at
    /// MaxMessageSize.
    /// </summary>
    public interface IPipeServer : IDisposable
    {
        event EventHandler OnConnect;

        /// <summary>
        /// Check this before sending; OnConnect fires when a client connects.
        /// </summary>
        bool IsConnected { get; }
        string PipeName { get; }
        byte Delimiter { get; }
        int MaxMessageSize { get; }

        /// <summary>
        /// Starts the PipeServer asynchronously
        /// </summary>
        Task StartAsync();

        /// <summary>
        /// starts the reading of a message from the pipe asynchronously
        /// </summary>
        Task<IJsonIpcMessageWrapper> ReadMessageAsync();

        /// <summary>
        /// sends a message to the pipe asynchronously
        /// </summary>
        /// <param name="message">the Message to send</param>
        Task SendMessageAsync(IJsonIpcMessageWrapper message);
    }
}
