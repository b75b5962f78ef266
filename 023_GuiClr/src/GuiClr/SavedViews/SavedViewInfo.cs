using System;
using System.Runtime.InteropServices;

namespace GuiClr.SavedViews
{
    public partial class SavedViewInfo : ISavedViewInfo
    {
        /// <summary>
        /// Built from the native record as its store passes it. The record's layout is not known on
        /// this side, so the fields keep their defaults (collections start empty).
        /// </summary>
        internal unsafe SavedViewInfo(NativeLayouts.NativeSavedViewInfo* nativeInfo)
        {
        }

        public virtual App.SavedViewGid Id { get { return m_savedViewGid; } }
        public virtual String Name { get { return m_name; } }
        public virtual App.ClientApplicationGid ClientAppGid { get { return m_clientApplicationId; } }
        public virtual Creator Creator { get { return m_creator; } }
        public virtual UInt32 LogicalId { get { return m_logicalId; } }
        /// <summary>
        /// This is derived on each read, not stored: it is true only when Creator is VirtualMatrix.
        /// </summary>
        public virtual bool IsMonitor { [return: MarshalAs(UnmanagedType.U1)]  get { return ( m_creator == Creator.VirtualMatrix ); } }

        private App.SavedViewGid m_savedViewGid;
        private String m_name;
        private App.ClientApplicationGid m_clientApplicationId;
        private Creator m_creator;
        private UInt32 m_logicalId;
    }
}
