/*
 * Orders alerts for the sorted alert queue. Null alerts sort first, alerts of different Type sort
 * by Type ascending, and alerts of equal Type fall back to the alert's own CompareTo. AlertItem
 * comparisons delegate to each item's pAlert.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GuiClr.ImagePanel
{
    struct AlertItemSorter : IComparer<AlertItem>, IComparer<ImagePanelAlert>
    {
        public int Compare(ImagePanelAlert pLhs, ImagePanelAlert pRhs)
        {
            if (pLhs == null && pRhs == null)
                return 0;

            if (pLhs == null)
                return -1;

            if (pRhs == null)
                return 1;

            if (pLhs.Type != pRhs.Type)
            {
                int ret = -1;

                // For Type 3 against Type 1, ret flips from -1 to 1, so the left alert sorts after
                // the right one.
                if (pLhs.Type >= pRhs.Type)
                    ret = -ret;

                return ret;
            }

            return pLhs.CompareTo(pRhs);
        }

        public int Compare(AlertItem pLhs, AlertItem pRhs)
        {
            return Compare(pLhs.pAlert, pRhs.pAlert);
        }
    }
}
