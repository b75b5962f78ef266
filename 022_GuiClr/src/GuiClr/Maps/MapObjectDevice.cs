/*
 * Places a device on the map as a clickable area with a camera or encoder icon. A static
 * constructor builds the shared bitmaps, their flashing variants and the translucent yellow
 * brushes and pens once. Three handles are shown only when the device is selected, uses the
 * icon-and-label type and has its view cone both enabled and allowed. Their visibility is
 * recomputed on selection and type changes, and their positions on type changes and child drags.
 * Teardown removes the device from MapAlarmManager when the view is read-only and unsubscribes
 * from NewServerList before the base class and native handles are released.
 */
using System;
using System.Security;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;

using GuiClr.Base.Helpers;
using ErrorData_t = GuiClr.Common.DataObjects.ErrorData_t;

namespace GuiClr.Maps
{
    // Represents a device on the map
    internal partial class MapObjectDevice : MapObjectClickableArea
    {
        #region Construction/Destruction
        // Images
        static System.Drawing.Bitmap ms_pCameraBitmap;
        /// <summary>
        /// Filled together with the low variant by CreateFlashingImages_ from the plain camera
        /// bitmap.
        /// </summary>
        static System.Drawing.Bitmap ms_pCameraFlashHighBitmap;
        static System.Drawing.Bitmap ms_pCameraFlashLowBitmap;
        static System.Drawing.Bitmap ms_pEncoderBitmap;
        static System.Drawing.Bitmap ms_pEncoderFlashHighBitmap;
        static System.Drawing.Bitmap ms_pEncoderFlashLowBitmap;

        // Brushes and pens
        static System.Drawing.Brush ms_pViewBrush;
        static System.Drawing.Brush ms_pViewHotBrush;
        static System.Drawing.Brush ms_pViewSelectedBrush;
        static System.Drawing.Pen ms_pViewHotPen;
        static System.Drawing.Pen ms_pViewSelectedPen;
        static System.Drawing.Pen ms_pDirectionAimPen;

        // Handles
        MapObjectHandle m_pPrimaryHandle;
        MapObjectHandle m_pSecondaryHandle;
        MapObjectHandle m_pTertiaryHandle;

        /// <summary>
        /// Provides the NewServerList event that teardown unsubscribes from; Dispose releases this
        /// handle last.
        /// </summary>
        readonly NativeHandles.ViewControlHandle m_pClientSystemVC;
        readonly NativeHandles.NativeUpPtrHolder m_pNativeDeviceObject;

        /// <summary>
        /// Removal from MapAlarmManager happens only for a read-only view.
        /// </summary>
        unsafe void OnDisposing_()
        {
            if (View_.ReadOnly)
                MapAlarmManager.Instance.RemoveDevice(this);

            m_pClientSystemVC.op_MemberSelection().NewServerList -= OnNewServerList_;
        }

        unsafe void OnFinalizing_()
        {
            if (View_.ReadOnly)
                MapAlarmManager.Instance.RemoveDevice(this);

            m_pClientSystemVC.op_MemberSelection().NewServerList -= OnNewServerList_;
        }
        #endregion

        #region Selected property

        protected override void OnSelectedChanged_()
        {
            // The base class passes Selected to the child first, and then the handles follow the
            // new selection.
            base.OnSelectedChanged_();

            UpdateHandleVisibility_();
        }
        #endregion

        #region Type property

        protected override void OnTypeChanged_()
        {
            // Positions are set before visibility, so handles that become visible already sit in
            // their new place.
            SetHandlePositions_();

            UpdateHandleVisibility_();
        }

        #endregion

        #region Child geometry changed

        protected override void OnChildDragged_()
        {
            SetHandlePositions_();
        }
        #endregion

        static MapObjectDevice()
        {
            // Load the images
            ms_pCameraBitmap = ResourceLoader.GetBitmap("MapCamera");
            MapObject.CreateFlashingImages_(ms_pCameraBitmap, ref ms_pCameraFlashHighBitmap, ref ms_pCameraFlashLowBitmap);
            ms_pEncoderBitmap = ResourceLoader.GetBitmap("MapEncoder");
            MapObject.CreateFlashingImages_(ms_pEncoderBitmap, ref ms_pEncoderFlashHighBitmap, ref ms_pEncoderFlashLowBitmap);

            // Create brushes and pens
            ms_pViewBrush = new SolidBrush(System.Drawing.Color.FromArgb(100, 255, 255, 80));
            // All fills share the colour (255, 255, 80) with alpha rising from 100 for normal to
            // 135 for hot and 170 for selected; the hot and selected outline pens use 200 and 255.
            ms_pViewHotBrush = new SolidBrush(System.Drawing.Color.FromArgb(135, 255, 255, 80));
            ms_pViewSelectedBrush = new SolidBrush(System.Drawing.Color.FromArgb(170, 255, 255, 80));
            ms_pViewHotPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(200, 255, 255, 80), 2.0f);
            ms_pViewSelectedPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 255, 255, 80), 2.0f);
            ms_pDirectionAimPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(150, 255, 255, 80), 2.0f);
            // GDI+ measures dash lengths in pen widths, so on this 2-pixel pen the pattern draws
            // 10 pixels and skips 10.
            ms_pDirectionAimPen.DashPattern = new System.Single[] { 5, 5 };
        }

        unsafe void Destruct_()
        {
            if (View_.ReadOnly)
                MapAlarmManager.Instance.RemoveDevice(this);

            m_pClientSystemVC.op_MemberSelection().NewServerList -= OnNewServerList_;
        }


        private void UpdateHandleVisibility_()
        {
            // Hide if device is not selected or view cone is disabled
            System.Boolean visible = Selected && (Type == ClickableAreaType_t.iconAndLabel) && ShowViewCone && CanShowViewCone;

            MapObjectHandle phandle = m_pPrimaryHandle;
            MapObjectHandle shandle = m_pSecondaryHandle;
            MapObjectHandle thandle = m_pTertiaryHandle;

            // Each handle is checked separately because any of them may be null.
            if (phandle != null)
                phandle.Visible = visible;

            if (shandle != null)
                shandle.Visible = visible;

            if (thandle != null)
                thandle.Visible = visible;
        }

        /// <summary>
        /// Managed cleanup runs first, then the base class, then the native device object, then the
        /// view control handle; each step sits in a finally so later releases still happen if an
        /// earlier one throws.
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
                            m_pNativeDeviceObject.Dispose();
                        }
                        finally
                        {
                            m_pClientSystemVC.Dispose();
                        }
                    }
                }
            }
            else
            {
                try
                {
                    // On finalization only the unregistering cleanup and base.Dispose(false) run;
                    // the two native handles are not disposed here.
                    OnFinalizing_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
