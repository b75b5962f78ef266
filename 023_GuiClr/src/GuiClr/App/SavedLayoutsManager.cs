using System.Collections.Generic;
using System.Linq;
using GuiClr.SavedViews;

namespace GuiClr.App
{
    /// <summary>
    /// The user's numbered view layouts: slot 0 is Alt+1 ... slot 9 is Alt+0. Slots 0 to 7 start as
    /// square grids from 1x1 to 8x8, the last two start empty. Kept for the session.
    /// </summary>
    public class SavedLayoutsManager : ISavedLayoutsManager
    {
        private const int k_slotCount = 10;
        private const uint k_defaultGrids = 8;
        private readonly Layout[] m_layouts = new Layout[k_slotCount];

        public SavedLayoutsManager()
        {
            RestoreDefaultLayouts();
        }

        public event UInt8Handler LayoutChanged;

        public int Count { get { return k_slotCount; } }

        /// <summary>
        /// Null for a slot out of range or with no layout.
        /// </summary>
        public Layout GetLayout(uint index)
        {
            return index < k_slotCount ? m_layouts[index] : null;
        }

        public bool SaveLayout(uint index, Layout layout)
        {
            if (index >= k_slotCount)
                return false;
            m_layouts[index] = layout;
            LayoutChanged?.Invoke((byte)index);
            return true;
        }

        /// <summary>
        /// Fills the slots in order; slots past the given layouts are left as they are.
        /// </summary>
        public void SaveLayouts(Layouts layouts)
        {
            uint index = 0;
            foreach (Layout layout in layouts.Items.Take(k_slotCount))
                SaveLayout(index++, layout);
        }

        public void RestoreDefaultLayouts()
        {
            for (uint index = 0; index < k_slotCount; ++index)
            {
                m_layouts[index] = index < k_defaultGrids ? new Layout(index + 1, index + 1) : null;
                LayoutChanged?.Invoke((byte)index);
            }
        }
    }
}
