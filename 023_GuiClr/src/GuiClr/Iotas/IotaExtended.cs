namespace GuiClr.Iotas
{
    using System.IO;

    /// <summary>
    /// A serialized message setting: the name of its kind (ExtensionType) and its bytes. Value gives
    /// a fresh stream at the start of the bytes each time, so every reader deserializes it whole.
    /// </summary>
    public class IotaExtended : Iota, IValueIota<Stream>
    {
        private readonly string m_extensionType;
        private byte[] m_bytes;

        public IotaExtended(string extensionType, Stream value)
        {
            m_extensionType = extensionType;
            Value = value;
        }

        /// <summary>
        /// The text's UTF-8 bytes.
        /// </summary>
        public IotaExtended(string extensionType, string value)
        {
            m_extensionType = extensionType;
            m_bytes = System.Text.Encoding.UTF8.GetBytes(value ?? string.Empty);
        }

        public string ExtensionType
        {
            get { return m_extensionType; }
        }

        /// <summary>
        /// Setting takes the whole content of the stream, wherever its position stands (the callers
        /// hand it on right after writing into it).
        /// </summary>
        public Stream Value
        {
            get { return new MemoryStream(m_bytes, false); }
            set
            {
                var copy = new MemoryStream();
                if (value != null)
                {
                    if (value.CanSeek)
                        value.Position = 0;
                    value.CopyTo(copy);
                }
                m_bytes = copy.ToArray();
            }
        }
    }
}
