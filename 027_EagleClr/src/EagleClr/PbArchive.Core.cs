namespace EagleClr
{
    /// <summary>
    /// How an archive's data is stored; Level6 is deflate (gzip) at its default level.
    /// </summary>
    public enum CompressionType
    {
        Level6 = 6,
    }

    /// <summary>
    /// What an archive holds: the version it was saved with and its data, uncompressed.
    /// </summary>
    public class PbArchiveRaw
    {
        public uint version;
        public byte[] data;
    }

    /// <summary>
    /// A file that keeps a block of data with its version and a checksum (see Owl.NativeArchive).
    /// </summary>
    public partial class PbArchive
    {
        public PbArchive(string path)
        {
            m_pNative = new Owl.NativeArchive(path);
        }

        public void Save(uint version, CompressionType compression, byte[] data)
        {
            m_pNative.Save(version, compression, data);
        }

        /// <summary>
        /// Null when the file is missing, unreadable or fails its checksum.
        /// </summary>
        public PbArchiveRaw Load()
        {
            return m_pNative.Load();
        }
    }
}
