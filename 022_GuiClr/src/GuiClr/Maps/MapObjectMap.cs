/*
 * Places a map instance as a clickable area with shared static bitmaps and flashing variants. It
 * holds a counted map view control reference and a native object. Teardown removes the map from
 * MapAlarmManager when the view is read-only, then disposes the base class, the native object and
 * the view control reference in that order.
 */
using System;
using System.Drawing;
using GuiClr.Base.Helpers;
using ErrorData_t = GuiClr.Common.DataObjects.ErrorData_t;

namespace GuiClr.Maps
{
    // Represents an instance of a map on the map view
    internal class MapObjectMap : MapObjectClickableArea
    {
        #region Construction/Destruction

        // Images
        static System.Drawing.Bitmap ms_pBitmap;
        static System.Drawing.Bitmap ms_pFlashHighBitmap;
        static System.Drawing.Bitmap ms_pFlashLowBitmap;

        /// <summary>
        /// Counted reference whose disposal releases one reference count on the map view control.
        /// </summary>
        readonly NativeHandles.MapVCRefHandle m_pMapVC;
        readonly NativeHandles.NativeUrPtrHolder m_pNativeMapObject;

        void OnDisposing_()
        {
            if (View_.ReadOnly)
                MapAlarmManager.Instance.RemoveMap(this);
        }

        unsafe void Destruct_()
        {
            if (View_.ReadOnly)
                MapAlarmManager.Instance.RemoveMap(this);
        }

        unsafe void OnFinalizing_()
        {
            if (View_.ReadOnly)
                MapAlarmManager.Instance.RemoveMap(this);

        }

        /// <summary>
        /// Each release sits in a finally so the later ones still run if an earlier step throws;
        /// finalization only unregisters and calls base.Dispose(false).
        /// </summary>
        protected override void Dispose(System.Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDisposing_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_pNativeMapObject.Dispose();
                        }
                        finally
                        {
                            m_pMapVC.Dispose();
                        }
                    }
                }
            }
            else
            {
                try
                {
                    OnFinalizing_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }
}
