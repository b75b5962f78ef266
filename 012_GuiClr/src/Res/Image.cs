using System;
using System.Windows.Markup;
using System.Windows.Media;

namespace GuiClr.Res
{
    /// <summary>
    /// Provides a class for a mark up extension to load an image by a given absolute enum key
    /// </summary>
    [MarkupExtensionReturnType(typeof(ImageSource))]
    public class Image : MarkupExtension
    {
        /// <summary> The image absolute enum key to use to find the image source </summary>
        private string m_key;

        /// <summary>
        /// Initializes an instance of <see cref="Image"/> with the given absolute enum key.
        /// </summary>
        /// <param name="key">The image absolute enum key to use to find the image source</param>
        public Image(string key)
        {
            m_key = key;
        }

        /// <summary>
        /// Provides an image source for the image source from the given image absolute enum key
        /// </summary>
        /// <param name="serviceProvider">The service provider of the markup extension</param>
        /// <returns>The image source obtained from the given absolute enum key</returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // The key is looked up each time the extension is evaluated, and the result is
            // whatever the loader returns for it.
            return ResourceLoader.GetImageSource(m_key);
        }
    }
}
