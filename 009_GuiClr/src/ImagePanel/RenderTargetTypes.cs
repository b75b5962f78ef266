using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// Hands on the metadata of the frame a render target shows.
    /// </summary>
    public delegate void MetadataHandler(GuiClr.App.IMetadata metadata);

    /// <summary>
    /// What a render panel hands its render target to (the image panel's view controller).
    /// </summary>
    public interface IRenderTargetHost
    {
        RenderTarget RenderTarget { set; }
    }

    /// <summary>
    /// Opaque native state of a render target; code only points at it.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RenderTargetNativeImpl
    {
        private long _storage;
    }

    /// <summary>
    /// The handle a render target keeps on its native state.
    /// </summary>
    internal sealed class RenderTargetNativeWrapper : Owl.RenderTargetNativeHandle
    {
    }
}
