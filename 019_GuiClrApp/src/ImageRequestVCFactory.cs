namespace GuiClr.App
{
    /// <summary>
    /// Provides an instance of <see cref="IImageRequestVC"/>.
    /// </summary>
    public class ImageRequestVCFactory : IImageRequestVCFactory
    {
        /// <summary>
        /// Returns a new instance of <see cref="IImageRequestVC"/>.
        /// </summary>
        public IImageRequestVC Create()
        {
            // Each call returns a new instance, so callers never share state.
            return new ImageRequestVC();
        }
    }
}
