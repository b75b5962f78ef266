using GuiClr.App.JsonProxy;
using System;
using System.Collections.Generic;
using System.Text;

namespace GuiClr.App.Prodigy
{
    /// <summary>
    /// Splits the incoming byte stream into delimiter-terminated JSON messages and queues them in
    /// arrival order.
    /// </summary>
    public class PipeDataProcessor : IPipeDataProcessor
    {
        public PipeDataProcessor(byte delimiter, int avgMessageSize, int maxMessageSize, IJsonDeserializerProxy jsonDeserializerProxy = null)
        {
            Delimiter = delimiter;
            m_queue = new Queue<IJsonIpcMessageWrapper>();
            // The builder's capacity caps one message; a longer one makes Append throw.
            m_buffer = new StringBuilder(avgMessageSize, maxMessageSize);
            m_jsonDeserializerProxy = jsonDeserializerProxy ?? new JsonDeserializerProxy();
        }

        public byte Delimiter { get; }

        public int MessageCount => m_queue.Count;

        public void EnqueueData(byte[] bytes, int length)
        {
            for (int i = 0; i < length; ++i)
            {
                // Build the buffer
                if (bytes[i] != Delimiter)
                {
                    // Each byte becomes one char, so only single-byte text survives; multi-byte
                    // UTF-8 characters come out as several chars.
                    m_buffer.Append(Convert.ToChar(bytes[i]));
                    continue;
                }

                // Currently our messages are encoded with json. Ex: { "1", "this is the data" }
                // If we are going to use a different encoding (like binary), change the deserializer
                // The deserializer could even be based on configuration
                JsonIpcMessageWrapper message = m_jsonDeserializerProxy.DeserializeObject<JsonIpcMessageWrapper>(m_buffer.ToString());
                // Bytes after the last delimiter stay in the buffer and are joined with the next
                // chunk.
                m_buffer.Clear();
                m_queue.Enqueue(message);
            }
        }

        public IJsonIpcMessageWrapper DequeueMessage()
        {
            // Throws when empty; check MessageCount first.
            return m_queue.Dequeue();
        }

        private readonly StringBuilder m_buffer;
        private readonly Queue<IJsonIpcMessageWrapper> m_queue;
        private IJsonDeserializerProxy m_jsonDeserializerProxy;
    }
}
