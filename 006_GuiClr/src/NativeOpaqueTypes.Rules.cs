using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Opaque native blocks that 006's rule trees only point at (RuleActionsTree's and RuleTriggerTree's
// m_pNativeImpl); the native side owns their layout, only the size matters here.
namespace GuiClr.ControlTemplates
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct TemplateBlockC
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct TemplateBlockD
    {
        private long _storage;
    }

    /// <summary>
    /// The native tree RuleActionsTree.ClearMappedTree views its block as. The nodes' values are kept
    /// on the managed nodes (AddMappedValue), so the native tree holds nothing to clear.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct NativeTreeHandle
    {
        private long _storage;

        public void Clear()
        {
        }
    }
}
