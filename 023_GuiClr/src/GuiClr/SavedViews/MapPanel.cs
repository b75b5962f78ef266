/*
 * Records a map panel's state in a saved view: the current map, the lists of previous and next
 * maps, and the region of interest, each read back through a getter.
 */
namespace GuiClr.SavedViews
{
    using System;
    using System.Collections.Generic;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.Versioning;
    using App;
    using EagleClr;
    using NativeLayouts;
    
    public class MapPanel : ChildPanel
    {
        // Fields
        private MapGid m_map;
        private List<MapGid> m_previousMaps;
        private List<MapGid> m_nextMaps;
        private PanelRoi m_roi;
        
        // Methods
        public MapPanel(MapGid map, List<MapGid> previousMaps, List<MapGid> nextMaps, PanelRoi roi, Uuid id, uint position) : base(id, position)
        {
            this.m_map = map;
            // Both lists are stored by reference without copying, so the caller and this panel
            // share them, and a null list stays null.
            this.m_previousMaps = previousMaps;
            this.m_nextMaps = nextMaps;
            this.m_roi = roi;
        }
        
        public override unsafe ChildPanelType Type
        {
            get
            {
                return ChildPanelType.Map;
            }
        }
        
        public MapGid Map
        {
            get
            {
                return this.m_map;
            }
        }
        
        public List<MapGid> PreviousMaps
        {
            get
            {
                // Returns the shared list itself, so adding to it changes what the panel holds;
                // NextMaps works the same way.
                return this.m_previousMaps;
            }
        }
        
        public List<MapGid> NextMaps
        {
            get
            {
                return this.m_nextMaps;
            }
        }
        
        public PanelRoi Roi
        {
            get
            {
                return this.m_roi;
            }
        }
    }
}
