/*
 * Base for saved-view panels. It holds a settable id and position and leaves each subclass to
 * report its fixed ChildPanelType through Type.
 */
namespace GuiClr.SavedViews
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.Versioning;
    using EagleClr;
    using NativeLayouts;
    
    public abstract class ChildPanel
    {
        // Fields
        private Uuid m_id;
        private uint m_position;
        
        // Methods
        protected ChildPanel(Uuid id, uint position)
        {
            this.m_id = id;
            this.m_position = position;
        }
        
        public uint Position
        {
            get
            {
                return this.m_position;
            }
            set
            {
                this.m_position = value;
            }
        }
        
        public Uuid Id
        {
            get
            {
                return this.m_id;
            }
            set
            {
                this.m_id = value;
            }
        }
        
        public abstract unsafe ChildPanelType Type { get; }
        /// <summary>
        /// IndexerName gives this indexer the member name NativeBase. The base version returns the
        /// pointer it is given unchanged, and it is virtual so subclasses can replace that.
        /// </summary>
        [IndexerName("NativeBase")]
        public virtual unsafe NativeBlockThirtyEight* this[NativeBlockThirtyEight* pNative] { get { return pNative; } }
    }
}
