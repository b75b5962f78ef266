namespace GuiClr.Forms
{
    /// <summary>
    /// Contains info about the currently inserted media.
    /// </summary>
    public struct MediaInfo
    {
        /// <summary>
        /// All fields are readonly, so a MediaInfo never changes after construction;
        /// default(MediaInfo) has a null media type, zero free size and both flags false.
        /// </summary>
        private readonly string m_mediaType;
        private readonly long m_discFreeSize;
        private readonly bool m_isWritable;
        private readonly bool m_isBlank;

        /// <summary>
        /// Initializes a new instance of the MediaInfo class.
        /// </summary>
        /// <param name="mediaType">The media type.</param>
        public MediaInfo(string mediaType, long discFreeSize, bool isWritable, bool isBlank)
        {
            // Arguments are kept as given with no range check, so a negative or zero free size is
            // stored unchanged.
            m_mediaType = mediaType;
            m_discFreeSize = discFreeSize;
            m_isWritable = isWritable;
            m_isBlank = isBlank;
        }

        /// <summary>
        /// Gets a value describing the media type.
        /// </summary>
        public string MediaType
        {
            get { return m_mediaType; }
        }

        /// <summary>
        /// Gets a value describing the free surface available on the disc.
        /// </summary>
        public long DiscFreeSize
        {
            get { return m_discFreeSize; }
        }

        /// <summary>
        /// Gets a value indicating whether the media is writable.
        /// </summary>
        public bool IsWritable
        {
            get { return m_isWritable; }
        }

        /// <summary>
        /// Gets a value indicating whether the disc is blank.
        /// </summary>
        public bool IsBlank
        {
            get { return m_isBlank; }
        }
    }
}
