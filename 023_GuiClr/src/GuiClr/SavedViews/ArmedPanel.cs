/*
 * A saved-view child panel that carries only the id and position from ChildPanel and reports its
 * kind as ChildPanelType.Armed.
 */
namespace GuiClr.SavedViews
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.Versioning;
    using EagleClr;
    
    public class ArmedPanel : ChildPanel
    {
        // Methods
        public ArmedPanel(Uuid id, uint position) : base(id, position)
        {
        }
        
        public override unsafe ChildPanelType Type
        {
            get
            {
                return ChildPanelType.Armed;
            }
        }
    }
}
