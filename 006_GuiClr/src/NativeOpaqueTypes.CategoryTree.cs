using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Opaque native blocks that 006's category trees only point at (CategoryTreeView's and
// CategoryTreeView2's m_pNativeImpl); the native side owns their layout, only the size matters here.
namespace GuiClr.ControlTemplates
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct TemplateBlockB
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct TemplateBlockF
    {
        private long _storage;
    }
}
