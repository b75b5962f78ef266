/*
 * View control for the watch list. A native watch-list change raises WatchListChanged and then
 * Edited, so listeners hear both.
 */
using CmnClient;

namespace GuiClr.Client.ViewControls
{
    public partial class LicensePlateWLVC : ViewControlBase
    {
        public event VoidHandler WatchListChanged;
        protected void raise_WatchListChanged()
        {
            VoidHandler pEvent = WatchListChanged;

            if (pEvent != null)
            {
                pEvent();
            }
        }

        public LicensePlateWLVC()
        {
        }

        private void Destruct_()
        {
        }
        /// <summary>
        /// Raises WatchListChanged before Edited, so watch-list subscribers see the change before
        /// the page is marked edited.
        /// </summary>
        private void OnWatchListChangedCb_()
        {
            VoidHandler pEvent = WatchListChanged;

            if (pEvent != null)
            {
                pEvent();
            }

            raise_Edited();
        }
        /// <summary>
        /// Both paths run Destruct_ before the base class, and the base class runs even if
        /// Destruct_ throws.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
