/*
 * Toolbar strip that owns one ToolStripDependencies object, created with the instance and exposed
 * through Dependencies, and releases it when the strip is disposed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
    public class ToolBar :
        ClickThroughToolStrip
    {
        #region Instance fields
        readonly ToolStripDependencies m_dependencies = new ToolStripDependencies();
        #endregion

        #region Properties
        public ToolStripDependencies Dependencies { get { return m_dependencies; } }
        #endregion

        #region Region DisposeUnneeded()
        /// <summary>
        /// Same as calling the public Dispose.
        /// </summary>
        void DisposeUnneeded()
        {
            Dispose();
        }
        #endregion

        #region Dispose()
        /// <summary>
        /// Dispose the ToolBar.
        /// </summary>
        /// <param name="disposing">true or false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally block disposes the dependencies even if the base disposal throws.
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
                // With disposing false only the base class is disposed; the dependencies are left
                // untouched.
                base.Dispose(false);
            }
        }
        #endregion
    }
}
