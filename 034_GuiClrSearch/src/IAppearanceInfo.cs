using System.IO;

namespace GuiClr.Search
{
    /// <summary>
    /// An appearance signature that a search starts from: made from an uploaded image's analysis
    /// (AppearanceInfo.Create) or handed back by the appearance search view control.
    /// </summary>
    public interface IAppearanceInfo
    {
        /// <summary>
        /// Whether the analysis produced a signature to search with.
        /// </summary>
        bool GetVrlProcessed();
    }

    /// <summary>
    /// An appearance signature held as its serialized message.
    /// </summary>
    public class AppearanceInfo : IAppearanceInfo
    {
        private AppearanceInfo(byte[] serialized)
        {
            Serialized = serialized;
        }

        public byte[] Serialized { get; }

        public bool GetVrlProcessed()
        {
            return Serialized != null && Serialized.Length > 0;
        }

        /// <summary>
        /// Takes the whole message written to the stream, wherever the stream stands.
        /// </summary>
        public static IAppearanceInfo Create(Stream serializationStream)
        {
            if (serializationStream is MemoryStream memoryStream)
            {
                return new AppearanceInfo(memoryStream.ToArray());
            }
            using (var copy = new MemoryStream())
            {
                serializationStream.Position = 0;
                serializationStream.CopyTo(copy);
                return new AppearanceInfo(copy.ToArray());
            }
        }
    }
}
