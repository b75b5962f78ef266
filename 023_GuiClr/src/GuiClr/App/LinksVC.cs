/*
 * Extends Owl.LinksViewController with a LinkChanged event and a static shared instance that is
 * released through its reference count on shutdown.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;

using CmnClient;
using CmnClient.Models;
using CmnSys;

namespace GuiClr.App
{
    public class LinksVC : Owl.LinksViewController
    {
        #region Constructors

        public LinksVC()
            : base()
        {}

        #endregion

        #region Events

        public event LinkChangedHandler LinkChanged;

        #endregion

        #region Constructors

        public void Initialize()
        {
            base.Initialize();
        }

        void Destruct_()
        {}

        static void OnShutdown_()
        {
            // Drops this class's hold on the shared instance by decrementing its count, then
            // clears the field so a second shutdown does nothing.
            if (m_pTextTransactLinksVC != null)
            {
                m_pTextTransactLinksVC.DecreaseRefCount();
                m_pTextTransactLinksVC = null;
            }
        }

        #endregion

        #region Data members

        static LinksVC m_pTextTransactLinksVC;

        #endregion
    };
}
