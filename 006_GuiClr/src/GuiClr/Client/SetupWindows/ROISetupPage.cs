/*
 * Lets the user set a camera region of interest either by dragging a rectangle in the image panel
 * or by typing left, top, width and height. Both paths end in ValidateRoi_, which clamps the
 * rectangle to the image area, keeps it around m_innerRoiBounds and above a minimum size, stores
 * it in m_roi and writes it back to the panel and the text boxes; the accepted rectangle is then
 * passed to SubmitCameraRoi_. The text boxes show values relative to the top-left of m_roiBounds,
 * in the Rotate(…, false) form. m_roiBounds is refreshed from the panel's default image bounds
 * whenever a new image loads. Until it is non-empty, the typed-entry handlers do nothing and
 * SetToDefault changes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using NativeHandles;
using GuiClr.Client.Controls;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.ImagePanel;
using GuiClr.Base.Helpers;

using CmnClient;
using Label = System.Windows.Forms.Label;

namespace GuiClr.Client.SetupWindows
{
	internal partial class ROISetupPage : ControlSetSetupPage, ISetupPageControl
	{
		#region Members


        private SetupPageImagePanel m_pImagePanel;

		/// <summary> Stores (in gui coords) the ROI to be updated in camera  </summary>
		private Rectangle m_roi;
		/// <summary>
		/// Full area the ROI may occupy, taken from the image panel's default image bounds. It is
		/// also the rectangle restored by SetToDefault, and while it is empty the text boxes stay
		/// blank and disabled.
		/// </summary>
		private Rectangle m_roiBounds;
        /// <summary>
        /// Rectangle the ROI must contain: ValidateRoi_ keeps the left and top edges at or before
        /// its left and top, and the right and bottom edges at or past its right and bottom.
        /// </summary>
        private Rectangle m_innerRoiBounds;

		// UI members


		// ROI Controls
		private Label m_pRoiLeftLabel;
		private NumericTextBox m_pRoiLeftTextBox;

		private Label m_pRoiTopLabel;
		private NumericTextBox m_pRoiTopTextBox;

		private Label m_pRoiWidthLabel;
		private NumericTextBox m_pRoiWidthTextBox;

		private Label m_pRoiHeightLabel;
		private NumericTextBox m_pRoiHeightTextBox;

        /// <summary>
        /// Must be true for the text boxes to show values and be editable; otherwise
        /// UpdateROITextBoxes_ clears and disables them.
        /// </summary>
        private bool m_bEnabled;
        private IInfoItemParameterProxy m_pProxy;

        /// <summary>
        /// Owns the native object whose pointer GetInfoItemName hands out. It is released in
        /// Dispose, so that pointer is only usable until then.
        /// </summary>
        private readonly NativeImplHolder2 m_pNativeImpl;

        #endregion

        #region Public Methods

        public static Image GetImage()
        {
            return ResourceLoader.GetBitmap("CameraROI");
        }

        #region ISetupPageControl Members

        /// <summary>
        /// Get info item name type to school parameters at the appropriate time
        /// </summary>
        /// <returns></returns>
        public virtual unsafe std.PackedValue* GetInfoItemName()
        {
            // Reinterprets the native object's pointer as a PackedValue pointer, with no
            // conversion or check.
            return (std.PackedValue*)m_pNativeImpl.op_MemberSelection();
        }

        public virtual void SetToDefault()
        {
            // Also need to update the image panel.
            if (!m_roiBounds.IsEmpty)
            {
                // Resets to the whole image area, then mirrors it into the panel and the text
                // boxes before submitting, so every view agrees with what is sent.
                m_roi = m_roiBounds;
                m_pImagePanel.ImagePanel.ROI = m_roiBounds;
                this.UpdateROITextBoxes_();
                this.SubmitCameraRoi_();
            }
        }

        public virtual IInfoItemParameterProxy GetProxy()
        {
            return m_pProxy;
        }

        #endregion
        #endregion

        #region Private Methods
        private void Construct_()
        {
            // The flags are combined with bitwise OR, so the page asks for all four buttons at
            // once.
            this.SetupButtons = SetupButton_t.restoreDefaults |
                                SetupButton_t.cancel |
                                SetupButton_t.ok |
                                SetupButton_t.apply;
        }

        private void Destruct_()
        {
            this.CloseCSView_();

            // Remove events from fields being destroyed (fields will be disposed next).
            m_pImagePanel.ImagePanel.ROIChange -= OnROIChange_;
            m_pImagePanel.ImagePanel.ROICommitted -= OnROICommitted_;
            m_pImagePanel.ImagePanel.ImageBoundsChanged -= OnImageBoundsChanged_;

            if (m_pImagePanel != null)
            {
                m_pImagePanel.Dispose();
                m_pImagePanel = null;
            }
            if (m_pRoiLeftTextBox != null)
            {
                m_pRoiLeftTextBox.Dispose();
                m_pRoiLeftTextBox = null;
            }
            if (m_pRoiTopTextBox != null)
            {
                m_pRoiTopTextBox.Dispose();
                m_pRoiTopTextBox = null;
            }
            if (m_pRoiWidthTextBox != null)
            {
                m_pRoiWidthTextBox.Dispose();
                m_pRoiWidthTextBox = null;
            }
            if (m_pRoiHeightTextBox != null)
            {
                m_pRoiHeightTextBox.Dispose();
                m_pRoiHeightTextBox = null;
            }
        }

        /// <summary>
        /// Releases the page's controls and native resources.
        /// </summary>
        /// <param name="disposing">True when called from Dispose, false when finalizing.</param>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                this.Destruct_();
            }
            finally
            {
                // The base class is disposed in the finally block, so it still runs if Destruct_
                // throws. The native holder is released only on an explicit Dispose, not from a
                // finalizer.
                base.Dispose(disposing);
                if (disposing)
                {
                    ((IDisposable)m_pNativeImpl).Dispose();
                }
            }
        }

        /// <summary>
        /// Handles drag and resize events from the panel. The rectangle is converted with Rotate(…,
        /// false) before validation, and ValidateRoi_ itself stores the clamped result and sets the
        /// panel's ROI.
        /// </summary>
        private void OnROIChange_(ref Rectangle newRoi, ImagePanelROIState_t type)
        {
            // Rotate the rectangle to be compatible with the CL's coord system.
            Rectangle rotatedRect = m_pImagePanel.ImagePanel.Rotate(newRoi, false);
            // The drag state is rotated too, so a handle such as resizing-left names the edge in
            // the same orientation as the rectangle.
            type = m_pImagePanel.ImagePanel.Rotate(type, false);
            this.ValidateRoi_(ref rotatedRect, type);
        }

        /// <summary>
        /// Validates that the rectangle within the image panel will result in a feasible rectangle to
        /// be sent to the server.
        /// </summary>
        /// <param name="newRoi">Rectangle to constrain.</param>
        /// <param name="type">State of the rectangle (being moved, resized, etc).</param>
        private void ValidateRoi_(ref Rectangle newRoi, ImagePanelROIState_t type)
        {
            // Rotate the rectangle to be compatible with the server.
            newRoi = m_pImagePanel.ImagePanel.Rotate(newRoi, true);
            type = m_pImagePanel.ImagePanel.Rotate(type, true);
            // Each edge block moves only the dragged edge and recomputes width or height from the
            // saved opposite edge, so that edge stays where it was. Corner states match two of
            // these blocks and get both of their edges clamped.
            if (type == ImagePanelROIState_t.ResizingLeft ||
                type == ImagePanelROIState_t.ResizingTopLeft ||
                type == ImagePanelROIState_t.ResizingBottomLeft)
            {
                int newRoiRight = newRoi.Right;

                newRoi.X = Math.Max(newRoi.X, m_roiBounds.Left);
                newRoi.X = Math.Min(newRoi.X, m_innerRoiBounds.Left);
                newRoi.X = Math.Min(newRoi.X, m_roiBounds.Right - 640);
                // The Min calls come after the Max, so the 640 minimum wins over the left bound.
                // Example with m_roiBounds from 0 to 1920, m_innerRoiBounds.Left 800 and the right
                // edge at 1000: dragging X to 500 gives min(500,800)=500, min(500,1280)=500,
                // min(500,360)=360, so the ROI becomes 360..1000, 640 wide.
                newRoi.X = Math.Min(newRoi.X, newRoiRight - 640); // at least 640 wide
                newRoi.Width = newRoiRight - newRoi.Left;
            }
            if (type == ImagePanelROIState_t.ResizingTop ||
                type == ImagePanelROIState_t.ResizingTopLeft ||
                type == ImagePanelROIState_t.ResizingTopRight)
            {
                int newRoiBottom = newRoi.Bottom;

                newRoi.Y = Math.Max(newRoi.Y, m_roiBounds.Top);
                newRoi.Y = Math.Min(newRoi.Y, m_innerRoiBounds.Top);
                newRoi.Y = Math.Min(newRoi.Y, m_roiBounds.Bottom - 480);
                newRoi.Y = Math.Min(newRoi.Y, newRoiBottom - 480); // at least 480 high
                newRoi.Height = newRoiBottom - newRoi.Top;
            }
            if (type == ImagePanelROIState_t.ResizingRight ||
                type == ImagePanelROIState_t.ResizingTopRight ||
                type == ImagePanelROIState_t.ResizingBottomRight)
            {
                int newRoiRight = newRoi.Right;
                newRoiRight = Math.Min(newRoiRight, m_roiBounds.Right);
                newRoiRight = Math.Max(newRoiRight, m_innerRoiBounds.Right);
                newRoi.Width = newRoiRight - newRoi.Left;
                // The minimum width is applied last, so for a narrow ROI it can extend the right
                // edge past m_roiBounds.Right.
                newRoi.Width = Math.Max(newRoi.Width, 640);
            }
            if (type == ImagePanelROIState_t.ResizingBottom ||
                type == ImagePanelROIState_t.ResizingBottomRight ||
                type == ImagePanelROIState_t.ResizingBottomLeft)
            {
                int newRoiBottom = newRoi.Bottom;
                newRoiBottom = Math.Min(newRoiBottom, m_roiBounds.Bottom);
                newRoiBottom = Math.Max(newRoiBottom, m_innerRoiBounds.Bottom);
                newRoi.Height = newRoiBottom - newRoi.Top;
                // The same order holds as for width: the 480 minimum height comes after the bound
                // and can push the bottom edge past m_roiBounds.Bottom.
                newRoi.Height = Math.Max(newRoi.Height, 480);
            }

            // A move keeps width and height and only shifts the position. Each axis is clamped to
            // stay inside m_roiBounds and to keep covering m_innerRoiBounds; where the two
            // conflict, the last Max, toward the inner bounds, wins.
            if (type == ImagePanelROIState_t.MovingROI)
            {
                newRoi.X = Math.Max(newRoi.X, m_roiBounds.Left);
                newRoi.X = Math.Min(newRoi.X, m_innerRoiBounds.Left);
                newRoi.Y = Math.Max(newRoi.Y, m_roiBounds.Top);
                newRoi.Y = Math.Min(newRoi.Y, m_innerRoiBounds.Top);
                newRoi.X = Math.Min(newRoi.X, m_roiBounds.Right - newRoi.Width);
                newRoi.X = Math.Max(newRoi.X, m_innerRoiBounds.Right - newRoi.Width);
                newRoi.Y = Math.Min(newRoi.Y, m_roiBounds.Bottom - newRoi.Height);
                newRoi.Y = Math.Max(newRoi.Y, m_innerRoiBounds.Bottom - newRoi.Height);
            }

            // m_roi keeps the rectangle in the same Rotate(…, true) form that the panel's ROI
            // property receives, not the form shown in the text boxes.
            m_roi = newRoi;

            m_pImagePanel.ImagePanel.ROI = newRoi;

            // Unrotate before presentation.
            Rectangle rotatedRect = m_pImagePanel.ImagePanel.Rotate(newRoi, false);
            // The caller gets the clamped rectangle back in the same Rotate(…, false) form it
            // passed in, so the text-box handlers can keep using roi after validation.
            newRoi = rotatedRect;

            this.UpdateROITextBoxes_();
        }

        /// <summary>
        /// Event handler for an ROI change being committed (mouse unclicked).  Updates internals and sends request to CL.
        /// </summary>
        private void OnROICommitted_()
        {
            // Takes the panel's final rectangle, which ValidateRoi_ set during the drag, and
            // submits it.
            m_roi = m_pImagePanel.ImagePanel.ROI;
            this.SubmitCameraRoi_();
        }


        private void UpdateROITextBoxes_()
        {
            // Requires the page to be enabled and both rectangles to be set. Otherwise all four
            // boxes are blanked and disabled, so nothing can be typed before an image is known.
            if (m_bEnabled && !m_roiBounds.IsEmpty && !m_roi.IsEmpty)
            {
                // Rotate the rectangle to be compatible with the CL's coord system.
                Rectangle roi = m_roi;
                roi = m_pImagePanel.ImagePanel.Rotate(roi, false);

                Rectangle roiBounds = m_pImagePanel.ImagePanel.Rotate(m_roiBounds, false);
                // The values shown are offsets from the bounds' top-left. Example: bounds at (100,
                // 50) and an ROI of (300, 150, 800, 600) display as left 200, top 100, width 800
                // and height 600.
                roi.X = roi.X - roiBounds.Left;
                roi.Y = roi.Y - roiBounds.Top;

                int left = roi.Left;
                m_pRoiLeftTextBox.Text = left.ToString();

                int top = roi.Top;
                m_pRoiTopTextBox.Text = top.ToString();

                int width = roi.Width;
                m_pRoiWidthTextBox.Text = width.ToString();

                int height = roi.Height;
                m_pRoiHeightTextBox.Text = height.ToString();

                m_pRoiLeftTextBox.Enabled = true;
                m_pRoiTopTextBox.Enabled = true;
                m_pRoiWidthTextBox.Enabled = true;
                m_pRoiHeightTextBox.Enabled = true;
            }
            else
            {
                m_pRoiLeftTextBox.Text = "";
                m_pRoiTopTextBox.Text = "";
                m_pRoiWidthTextBox.Text = "";
                m_pRoiHeightTextBox.Text = "";

                m_pRoiLeftTextBox.Enabled = false;
                m_pRoiTopTextBox.Enabled = false;
                m_pRoiWidthTextBox.Enabled = false;
                m_pRoiHeightTextBox.Enabled = false;
            }
        }

        private void OnRoiLeftChanged_(Object sender, System.EventArgs e)
        {
            if (!m_roiBounds.IsEmpty)
            {
                // the roi is relative to the top-left corner of the roi bounds.
                int roiLeft;

                // Rotate the relevant rectangles to be compatible with the CL's coord system.
                Rectangle roi = m_pImagePanel.ImagePanel.Rotate(m_roi, false);

                Rectangle roiBounds = m_pImagePanel.ImagePanel.Rotate(m_roiBounds, false);

                // Falls back to the current left edge if the text does not parse, so a blank or
                // partial entry leaves the ROI unchanged.
                roiLeft = roi.Left;
                try
                {
                    // attempt numeric conversion
                    roiLeft = int.Parse(m_pRoiLeftTextBox.Text);
                    // Adds the bounds' left to turn the typed offset back into an absolute
                    // coordinate.
                    roiLeft = roiLeft + roiBounds.Left;
                }
                catch (Exception)
                {
                    // just go with current value of roi.Left
                }

                // Only negative absolute values are rejected here; the real range check is left to
                // ValidateRoi_.
                roiLeft = Math.Max(roiLeft, 0);

                if (roiLeft != roi.Left)
                {
                    // Setting X shifts the whole rectangle and keeps its width. ValidateRoi_ then
                    // runs for the left edge and then for the right edge, so both edges end inside
                    // the limits.
                    roi.X = roiLeft;
                    ValidateRoi_(ref roi, ImagePanelROIState_t.ResizingLeft);
                    ValidateRoi_(ref roi, ImagePanelROIState_t.ResizingRight);
                    this.SubmitCameraRoi_();
                }

                // Re-derives the displayed offset from the validated rectangle, so a clamped value
                // replaces what was typed.
                roiLeft = roi.Left - roiBounds.Left;

                string left = roiLeft.ToString();
                int width = roi.Width;
                string roiWidth = width.ToString();
                // Text is written only when it differs, so input that was already valid is not
                // rewritten.
                if (left != m_pRoiLeftTextBox.Text)
                {
                    m_pRoiLeftTextBox.Text = left;
                }
                // Clamping the left edge can change the width, so the width box is refreshed as
                // well.
                if (roiWidth != m_pRoiWidthTextBox.Text)
                {
                    m_pRoiWidthTextBox.Text = roiWidth;
                }
            }
        }

        private void OnRoiTopChanged_(Object sender, System.EventArgs e)
        {
            if (!m_roiBounds.IsEmpty)
            {
                // the roi is relative to the top-left corner of the roi bounds.
                int roiTop;

                // Rotate the relevant rectangles to be compatible with the CL's coord system.
                Rectangle roi = m_pImagePanel.ImagePanel.Rotate(m_roi, false);

                Rectangle roiBounds = m_pImagePanel.ImagePanel.Rotate(m_roiBounds, false);

                // Follows the same steps as OnRoiLeftChanged_, applied to the top edge and the
                // height.
                roiTop = roi.Top;

                try
                {
                    // attempt numeric conversion
                    roiTop = int.Parse(m_pRoiTopTextBox.Text);
                    roiTop = roiTop + roiBounds.Top;
                }
                catch (Exception) { }

                roiTop = Math.Max(roiTop, 0);

                if (roiTop != roi.Top)
                {
                    roi.Y = roiTop;
                    ValidateRoi_(ref roi, ImagePanelROIState_t.ResizingTop);
                    ValidateRoi_(ref roi, ImagePanelROIState_t.ResizingBottom);
                    this.SubmitCameraRoi_();
                }

                roiTop = roi.Top - roiBounds.Top;

                string top = roiTop.ToString();
                int roiHeight = roi.Height;
                string height = roiHeight.ToString();
                if (top != m_pRoiTopTextBox.Text)
                {
                    m_pRoiTopTextBox.Text = top;
                }
                if (height != m_pRoiHeightTextBox.Text)
                {
                    m_pRoiHeightTextBox.Text = height;
                }
            }
        }

        private void OnRoiWidthChanged_(Object sender, System.EventArgs e)
        {
            if (!m_roiBounds.IsEmpty)
            {
                int roiWidth;

                // Rotate the relevant rectangles to be compatible with the CL's coord system.
                Rectangle roi = m_pImagePanel.ImagePanel.Rotate(m_roi, false);

                Rectangle roiBounds = m_pImagePanel.ImagePanel.Rotate(m_roiBounds, false);

                // Width is a size, not a position, so no bounds offset is added after parsing.
                roiWidth = roi.Width;

                try
                {
                    // attempt numeric conversion
                    roiWidth = int.Parse(m_pRoiWidthTextBox.Text);
                }
                catch (Exception) { }

                roiWidth = Math.Max(roiWidth, 0);

                if (roiWidth != roi.Width)
                {
                    roi.Width = roiWidth;
                    // Only the right edge is validated, so the left edge stays fixed. With no
                    // rotation, typing 100 yields a width of 640, and the box is then rewritten to
                    // 640.
                    ValidateRoi_(ref roi, ImagePanelROIState_t.ResizingRight);
                    this.SubmitCameraRoi_();
                }

                roiWidth = roi.Width;

                String width = roiWidth.ToString();
                if (width != m_pRoiWidthTextBox.Text)
                {
                    m_pRoiWidthTextBox.Text = width;
                }
            }
        }

        private void OnRoiHeightChanged_(Object sender, System.EventArgs e)
        {
            if (!m_roiBounds.IsEmpty)
            {
                int roiHeight;

                // Rotate the relevant rectangles to be compatible with the CL's coord system.
                Rectangle roi = m_pImagePanel.ImagePanel.Rotate(m_roi, false);

                Rectangle roiBounds = m_pImagePanel.ImagePanel.Rotate(m_roiBounds, false);

                roiHeight = roi.Height;

                try
                {
                    // attempt numeric conversion
                    roiHeight = int.Parse(m_pRoiHeightTextBox.Text);
                }
                catch (Exception) { }

                roiHeight = Math.Max(roiHeight, 0);

                if (roiHeight != roi.Height)
                {
                    roi.Height = roiHeight;
                    // Only the bottom edge is validated, so the top stays fixed and the 480
                    // minimum height applies.
                    ValidateRoi_(ref roi, ImagePanelROIState_t.ResizingBottom);
                    m_pImagePanel.ImagePanel.ROI = m_roi;
                    this.SubmitCameraRoi_();
                }

                roiHeight = roi.Height;
                string height = roiHeight.ToString();
                if (height != m_pRoiHeightTextBox.Text)
                {
                    m_pRoiHeightTextBox.Text = height;
                }
            }
        }

        /// <summary>
        /// Image panel's image bound change event handler (when a new image is loaded within the image panel).
        /// </summary>
        private void OnImageBoundsChanged_()
        {
            // update internal vars
            Rectangle bounds = m_pImagePanel.ImagePanel.DefaultImageBounds;
            // When a new image loads, the allowed area becomes that image's default bounds.
            m_roiBounds = bounds;

            // The stored m_roi is pushed back onto the panel, so the panel shows it over the new
            // image; it is not re-clamped against the new bounds here.
            m_pImagePanel.ImagePanel.ROI = m_roi;
            this.UpdateROITextBoxes_();
        }
        #endregion
    }
	
}
