/*
 * Records a text panel's state in a saved view: the text source, the stream mode, an optional top
 * transaction, a top offset and a scrollbar position. The constructor sets these values once, and
 * afterwards they are only read.
 */
namespace GuiClr.SavedViews
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.Versioning;
    using App;
    using EagleClr;
    using NativeLayouts;
    
    public class TtxPanel : ChildPanel
    {
        // Fields
        private TextSourceGid m_textSource;
        private StreamMode m_streamMode;
        /// <summary>
        /// Nullable, so a panel can be saved with no top transaction; null is kept apart from a
        /// stored 0.
        /// </summary>
        private ulong? m_topTransaction;
        /// <summary>
        /// Both offsets are signed ints stored as given, so negative values pass through unchanged.
        /// </summary>
        private int m_topOffset;
        private int m_scrollbarX;
        
        // Methods
        public TtxPanel(TextSourceGid sourceId, StreamMode streamMode, ulong? topTransaction, int topOffset, int scrollbarX, Uuid uuid, uint position) : base(uuid, position)
        {
            // sourceId goes into the field m_textSource, while uuid and position go to ChildPanel.
            this.m_textSource = sourceId;
            this.m_streamMode = streamMode;
            this.m_topTransaction = topTransaction;
            this.m_topOffset = topOffset;
            this.m_scrollbarX = scrollbarX;
        }
        
        public override unsafe ChildPanelType Type
        {
            get
            {
                return ChildPanelType.Ttx;
            }
        }
        
        public TextSourceGid TextSource
        {
            get
            {
                return this.m_textSource;
            }
        }
        
        public StreamMode StreamMode
        {
            get
            {
                return this.m_streamMode;
            }
        }
        
        public ulong? TopTransaction
        {
            get
            {
                return this.m_topTransaction;
            }
        }
        
        public int TopOffset
        {
            get
            {
                return this.m_topOffset;
            }
        }
        
        public int ScrollbarX
        {
            get
            {
                return this.m_scrollbarX;
            }
        }
    }
}
