// The halves of ValueComboBoxes.cs's combo-box value items that hold their release: each item
// copies its value into its own block when it is made (Marshal.AllocHGlobal), and Dispose(bool)
// frees that block once.
namespace GuiClr.ControlTemplates
{
    using System;
    using System.Runtime.InteropServices;

    internal unsafe partial class ExportTypeItem
    {
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }

    internal unsafe partial class ExportComprItem
    {
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }

    internal unsafe partial class ExportCodingItem
    {
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }

    internal unsafe partial class ByteValueItem
    {
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }

    internal unsafe partial class UInt64ValueItem
    {
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }
}
