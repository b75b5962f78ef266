namespace GuiClr.SavedViews
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.Versioning;
    using EagleClr;
    
    /// <summary>
    /// Placeholder panel with no content.
    /// </summary>
    public class EmptyPanel : ChildPanel
    {
        // Methods
        public EmptyPanel(Uuid id, uint position) : base(id, position)
        {
        }
        
        public override unsafe ChildPanelType Type
        {
            get
            {
                return ChildPanelType.Empty;
            }
        }
    }
}
