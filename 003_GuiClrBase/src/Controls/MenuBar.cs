/*
 * A menu strip that owns a ToolStripDependencies set for its items and releases it when disposed.
 */
using System;
using System.Windows.Forms;
using GuiClr.Base.Helpers;
using MenuStrip = System.Windows.Forms.MenuStrip;

namespace GuiClr.Base.Controls
{
    public class MenuBar : ClickThroughMenuStrip
    {
        public MenuBar()
        {
        }

        public ToolStripDependencies Dependencies
        {
            get
            {
                return m_dependencies;
            }
        }

        /// <summary>
        /// On explicit disposal the dependencies are released in finally, so this happens even if
        /// base disposal throws. The finalizer path skips them.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    m_dependencies.Dispose();
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        readonly ToolStripDependencies m_dependencies = new ToolStripDependencies();

    }

}
