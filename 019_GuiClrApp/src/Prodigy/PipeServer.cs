/*
 * Owns a single-instance named pipe with a random name and exchanges newline-delimited JSON
 * envelopes with one client. StartAsync waits for the client and raises OnConnect.
 * ReadMessageAsync feeds raw bytes into a PipeDataProcessor, which splits them on the delimiter
 * and queues parsed envelopes. SendMessageAsync serializes an envelope, appends the delimiter and
 * writes it, so the connection must exist before reads or writes succeed.
 */
using EagleClr;
using GuiClr.App.JsonProxy;
using System;
using System.IO.Pipes;
using System.Threading.Tasks;

namespace GuiClr.App.Prodigy
{
    public sealed class PipeServer : IPipeServer, IDisposable
    {
        public PipeServer(IJsonSerializerProxy jsonSerializerProxy = null)
        {
            // A fixed prefix plus 32 characters drawn from uppercase letters and digits makes
            // names unlikely to repeat between instances.
            PipeName = "PELRAVEL-" + SecureRandomStringGenerator.GetRandomString(32u, "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789");

            // Only one server instance may exist under this name, and PipeOptions.Asynchronous
            // lets the Async calls use overlapped I/O.
            m_server = new NamedPipeServerStream(PipeName,
                PipeDirection.InOut,
                k_maxConnections,
                PipeTransmissionMode.Byte,
                PipeOptions.Asynchronous,
                0,
                0,
                PipeSecurityBuilder.RestrictAccessToLocalUser());

            k_logger.Info("PipeServer has been constructed with the name: " + PipeName);

            // The processor's StringBuilder is capped at MaxMessageSize characters, so an incoming
            // message longer than 1 MiB without a delimiter makes EnqueueData throw.
            m_dataProcessor = new PipeDataProcessor(Delimiter, k_avgMessageSize, MaxMessageSize);
            m_jsonSerializerProxy = jsonSerializerProxy ?? new JsonSerializerProxy();
        }

        public event EventHandler OnConnect;

        public byte Delimiter => Convert.ToByte('\n');

        public bool IsConnected => m_server.IsConnected;

        public string PipeName { get; }

        public int MaxMessageSize => 1024 * 1024;

        public async Task StartAsync()
        {
            if(m_server != null && m_server.IsConnected)
            {
                // Calling from unit test (so ignore server beginning to wait for connection)
                return;
            }

            k_logger.Info("PipeServer " + PipeName + " waiting for connection.");
            await m_server.WaitForConnectionAsync();
            k_logger.Info("PipeServer " + PipeName + " connected to a client.");
            OnConnect?.Invoke(this, null);
        }

        public async Task<IJsonIpcMessageWrapper> ReadMessageAsync()
        {
            while (true)
            {
                // Messages left over from an earlier read are returned first. For example, one 4
                // KB read holding two complete messages satisfies two calls, and the second call
                // does no I/O.
                if (m_dataProcessor.MessageCount != 0)
                {
                    return m_dataProcessor.DequeueMessage();
                }

                byte[] buffer = new byte[4 * 1024];
                // A return of zero means the client closed the pipe.
                int byteReadCount = await m_server.ReadAsync(buffer, 0, buffer.Length);
                if (byteReadCount == 0)
                {
                    throw new System.IO.EndOfStreamException("PipeServer " + PipeName + " pipe was closed by the client.");
                }
                k_logger.Debug($"PipeServer {PipeName} received {byteReadCount} bytes containing: {System.Text.Encoding.UTF8.GetString(buffer, 0, byteReadCount)}");
                // A trailing partial message stays in the processor until a later read supplies
                // its delimiter.
                m_dataProcessor.EnqueueData(buffer, byteReadCount);
            }
        }

        public Task SendMessageAsync(IJsonIpcMessageWrapper message)
        {
            string messageString = m_jsonSerializerProxy.SerializeObject(message) + Convert.ToChar(Delimiter).ToString();

            // The limit is checked on the string length including the delimiter, so 1048576
            // characters is the largest accepted.
            if (messageString.Length > MaxMessageSize)
            {
                var message2 = $"Message size exceeded {MaxMessageSize} bytes";
                k_logger.Error(message2);
                throw new ArgumentOutOfRangeException(message2);
            }

            k_logger.Debug($"PipeServer {PipeName} sending message of {messageString.Length} characters");
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(messageString);
            // The write task is returned rather than awaited, so write errors surface to whoever
            // awaits it.
            return m_server.WriteAsync(buffer, 0, buffer.Length);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            m_server?.Dispose();
        }

        private readonly NamedPipeServerStream m_server;
        private readonly PipeDataProcessor m_dataProcessor;
        private const int k_maxConnections = 1;
        private const int k_avgMessageSize = 128;
        private IJsonSerializerProxy m_jsonSerializerProxy;

        private static readonly Logger k_logger = new Logger("GuiClr.App.Prodigy.PipeServer");
    }
}
