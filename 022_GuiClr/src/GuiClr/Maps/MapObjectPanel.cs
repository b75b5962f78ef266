/*
 * Lets the user switch the edited map object between icon-and-label, rectangle, ellipse and
 * polygon shapes, and writes each choice straight to the object's Type. Polygon editing is a
 * separate mode. StartPolygonEdit_ raises m_bEditingPolygon, and UpdateControlVisibility_ then
 * swaps the shape controls for the polygon-edit label, image and done/cancel buttons before the
 * object's BeginPolygonEdit runs. m_lastType is the state the handlers share: it holds the last
 * committed shape, so a cancelled polygon edit can put the object and the buttons back. Every
 * visibility change and every resize ends in DoLayout_, which gives vertical space only to visible
 * controls.
 */
using System;
using System.Windows.Forms;

using Eagle;

using GuiClr.Base.Controls;

namespace GuiClr.Maps
{
    /// <summary>
    /// Handles the UI side of editing a MapObject.
    /// </summary>
    internal class MapObjectPanel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// The object being edited, or NULL.
        /// </summary>
        private MapObjectClickableArea m_pEditedObject;

        /// <summary>
        /// The object being edited when it has a camera source.
        /// </summary>
        private MapObjectDevice m_pEditedDeviceObject;

        /// <summary>
        /// The last type we had before possibly entering polygon edit mode.
        /// We need this to revert back if polygon edit is cancelled.
        /// </summary>
        private ClickableAreaType_t m_lastType;
        /// <summary>
        /// The four shape buttons do not rely on automatic radio grouping: each click handler sets
        /// all four Checked states itself, and the cancel handler rebuilds them from m_lastType.
        /// </summary>
        private readonly System.Windows.Forms.RadioButton m_iconButton;
        private readonly System.Windows.Forms.RadioButton m_rectangleButton;
        private readonly System.Windows.Forms.RadioButton m_ellipseButton;
        private readonly System.Windows.Forms.RadioButton m_polygonButton;
        private readonly System.Windows.Forms.CheckBox m_iconViewConeCheckBox;
        private readonly System.Windows.Forms.Button m_polygonResetButton;
        private readonly System.Windows.Forms.CheckBox m_showLabelCheckBox;
        private readonly Base.Controls.Button m_cameraRoiButton;
        private readonly Base.Controls.Button m_deleteButton;
        private readonly Base.Controls.Label m_polygonEditLabel;
        private readonly System.Windows.Forms.PictureBox m_polygonEditImage;
        private readonly Base.Controls.Button m_polygonEditDoneButton;
        private readonly Base.Controls.Button m_polygonEditCancelButton;
        private readonly System.Windows.Forms.ToolTip m_toolTip;

        /// <summary>
        /// True if we're currently editing the over-all polygon.
        /// </summary>
        private bool m_bEditingPolygon;
        private MapView m_pView;

        /// <summary>
        /// The object being edited, or NULL.
        /// </summary>
        public MapObject EditedObject
        {
            // Exposes the clickable-area field as a plain MapObject; it is null when no object is
            // being edited.
            get
            {
                return m_pEditedObject;
            }
        }

        #region Event handling

        /// <summary>
        /// Control resized event.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Layout depends on ClientSize because every column is centred against the width, so
            // each resize repositions everything.
            base.OnSizeChanged(e);

            DoLayout_();
        }

        #endregion

        #region Construction/destruction

        /// <summary>
        /// Destruction.
        /// </summary>
        private void Destruct_()
        {
        }
        #endregion

        #region Control visibility/layout

        /// <summary>
        /// Updates control visibility.
        /// </summary>
        private void UpdateControlVisibility_()
        {
            // Outside polygon mode the four shape buttons and the label checkbox always show; the
            // remaining controls depend on which object is being edited and its current type.
            if (!m_bEditingPolygon)
            {
                m_iconButton.Visible = true;
                m_rectangleButton.Visible = true;
                m_ellipseButton.Visible = true;
                m_polygonButton.Visible = true;
                // The view cone option needs a device object that is currently icon-and-label and
                // reports CanShowViewCone. For example, switching a device to rectangle hides the
                // checkbox on the next refresh.
                m_iconViewConeCheckBox.Visible = m_pEditedDeviceObject != null && m_pEditedDeviceObject.Type == ClickableAreaType_t.iconAndLabel && m_pEditedDeviceObject.CanShowViewCone;
                // The camera region button is offered only when the edited object is also a
                // device, as tracked by m_pEditedDeviceObject.
                m_cameraRoiButton.Visible = m_pEditedDeviceObject != null;
                // Reset only makes sense when the object is already a polygon, so for any other
                // type the button is hidden.
                m_polygonResetButton.Visible = m_pEditedObject != null && m_pEditedObject.Type == ClickableAreaType_t.polygon;
                m_deleteButton.Visible = m_pEditedObject != null;
                m_showLabelCheckBox.Visible = true;
            }
            else
            {
                // While a polygon is being edited, every other editing control is hidden, so the
                // only actions left are the done and cancel buttons.
                m_iconButton.Visible = false;
                m_rectangleButton.Visible = false;
                m_ellipseButton.Visible = false;
                m_polygonButton.Visible = false;
                m_iconViewConeCheckBox.Visible = false;
                m_cameraRoiButton.Visible = false;
                m_polygonResetButton.Visible = false;
                m_deleteButton.Visible = false;
                m_showLabelCheckBox.Visible = false;
            }

            // The polygon-edit controls are always the exact inverse of the mode flag.
            m_polygonEditLabel.Visible = m_bEditingPolygon;
            m_polygonEditImage.Visible = m_bEditingPolygon;
            m_polygonEditDoneButton.Visible = m_bEditingPolygon;
            m_polygonEditCancelButton.Visible = m_bEditingPolygon;

            // Layout has to follow, because DoLayout_ reads Visible to decide which controls take
            // a row.
            DoLayout_();
        }

        /// <summary>
        /// Performs control layout.
        /// </summary>
        private void DoLayout_()
        {
            var clientSize = ClientSize;
            // Horizontal offset that centres a column of width Module1.efv in the client area. For
            // example, a width of 400 with a column of 300 gives 50, and every centred x below
            // adds this offset.
            int iconButtonX = ((clientSize.Width - Module1.efv) / 2);
            int polygonAndEllipseWidth = m_polygonButton.Width + m_ellipseButton.Width;
            int polygonRectangleAndEllipseWidth = m_rectangleButton.Width + polygonAndEllipseWidth;
            int iconRectangleAndEllipseWidth = m_iconButton.Width + polygonRectangleAndEllipseWidth;
            // Total width of the shape row: the four buttons plus three s_controlBuffer gaps
            // between them.
            int allWidth = GuiClr.Layout.s_controlBuffer * 3 + iconRectangleAndEllipseWidth;
            // The icon button is placed so that the whole row is centred in the column, and the
            // other three buttons chain to its right in order.
            GuiClr.Layout.Position(m_iconButton, ((Module1.efv - allWidth) / 2) + iconButtonX, GuiClr.Layout.s_formBuffer);
            GuiClr.Layout.PositionBeside(m_rectangleButton, m_iconButton);
            GuiClr.Layout.PositionBeside(m_ellipseButton, m_rectangleButton);
            GuiClr.Layout.PositionBeside(m_polygonButton, m_ellipseButton);
            // Optional controls stack downward from here in a fixed order: view cone, show label,
            // camera region, reset, delete. Each visible one moves y below itself, and hidden ones
            // take no space.
            int y = (m_iconButton.Bottom + GuiClr.Layout.s_controlBufferLarge * 2);
            int x = m_iconButton.Left;
            if (m_iconViewConeCheckBox.Visible)
            {
                GuiClr.Layout.Position(m_iconViewConeCheckBox, x, y);
                y = GuiClr.Layout.Below(m_iconViewConeCheckBox);
            }
            if (m_showLabelCheckBox.Visible)
            {
                GuiClr.Layout.Position(m_showLabelCheckBox, x, y);
                y = GuiClr.Layout.Below(m_showLabelCheckBox);
            }
            if (m_cameraRoiButton.Visible)
            {
                // Buttons are centred individually in the column using their own width, unlike the
                // checkboxes, which align with the icon button's left edge.
                GuiClr.Layout.Position(m_cameraRoiButton, ((Module1.efv - m_cameraRoiButton.Width) / 2) + iconButtonX, y);
                y = GuiClr.Layout.Below(m_cameraRoiButton);
            }
            if (m_polygonResetButton.Visible)
            {
                GuiClr.Layout.Position(m_polygonResetButton, ((Module1.efv - m_polygonResetButton.Width) / 2) + iconButtonX, y);
                y = GuiClr.Layout.Below(m_polygonResetButton);
            }
            if (m_deleteButton.Visible)
            {
                GuiClr.Layout.Position(m_deleteButton, ((Module1.efv - m_deleteButton.Width) / 2) + iconButtonX, y);
                GuiClr.Layout.Below(m_deleteButton);
            }
            // The polygon-edit controls are sized and placed whether or not they are visible, so
            // they are already in position when the mode switches.
            GuiClr.Layout.Stretch(m_polygonEditLabel, Module1.efq, Module1.efx);
            GuiClr.Layout.Stretch(m_polygonEditDoneButton, Module1.egc, Module1.efs);
            GuiClr.Layout.Stretch(m_polygonEditCancelButton, Module1.egc, Module1.efs);
            // Height of the edit block: the label height and the button height passed to Stretch,
            // plus one gap. Half of what remains of Module1.egb becomes the top margin, which
            // centres the block vertically.
            int doneHeight = GuiClr.Layout.s_controlBuffer + Module1.efs + Module1.efx;
            y = ((Module1.egb - doneHeight) / 2);
            // Centres the label, a gap and the image as one unit in the column; the image then
            // sits to the label's right.
            x = ((Module1.efv - Module1.efq - GuiClr.Layout.s_controlBuffer - m_polygonEditImage.Width) / 2) + iconButtonX;
            GuiClr.Layout.Position(m_polygonEditLabel, x, y);
            GuiClr.Layout.PositionRightOf(m_polygonEditImage, m_polygonEditLabel);
            // This is the space left after both buttons. Halving it (less the gap) gives the done
            // button's x, so the done/cancel pair is centred under the label.
            int buttonsWidth = Module1.efv - m_polygonEditDoneButton.Width - m_polygonEditCancelButton.Width;
            GuiClr.Layout.Position(m_polygonEditDoneButton, ((buttonsWidth - GuiClr.Layout.s_controlBuffer) / 2) + iconButtonX, GuiClr.Layout.Below(m_polygonEditLabel));
            GuiClr.Layout.PositionBeside(m_polygonEditCancelButton, m_polygonEditDoneButton);
        }
        #endregion

        #region Event handling

        /// <summary>
        /// Handles click events on the icon button.
        /// </summary>
        private void OnIconClick_(object sender, EventArgs e)
        {
            // Clicking the already selected shape does nothing, so the object's type is not
            // rewritten.
            if (!m_iconButton.Checked)
            {
                m_iconButton.Checked = true;
                m_rectangleButton.Checked = false;
                m_ellipseButton.Checked = false;
                m_polygonButton.Checked = false;
                // Recorded as the committed shape, so a later cancelled polygon edit returns to
                // icon-and-label.
                m_lastType = ClickableAreaType_t.iconAndLabel;
                if (m_pEditedObject != null)
                {
                    // With no edited object, only the buttons and m_lastType change.
                    m_pEditedObject.Type = ClickableAreaType_t.iconAndLabel;
                }
                // The refresh is needed because view-cone and reset visibility depend on the type
                // just set.
                UpdateControlVisibility_();
            }
        }

        /// <summary>
        /// Handles click events on the icon view cone checkbox.
        /// </summary>
        private void OnIconViewConeCheckedChanged_(
            object sender, EventArgs e)
        {
            // Only device objects carry a view cone; for other objects the checkbox change is
            // ignored.
            if (m_pEditedDeviceObject != null)
            {
                m_pEditedDeviceObject.ShowViewCone = m_iconViewConeCheckBox.Checked;
            }
        }

        /// <summary>
        /// Handles click events on the rectangle button.
        /// </summary>
        private void OnRectangleClick_(object sender, EventArgs e)
        {
            // Same pattern as the icon handler: act only on an unchecked button, make it the sole
            // checked one, commit the type and refresh.
            if (!m_rectangleButton.Checked)
            {
                m_iconButton.Checked = false;
                m_rectangleButton.Checked = true;
                m_ellipseButton.Checked = false;
                m_polygonButton.Checked = false;
                m_lastType = ClickableAreaType_t.rectangle;
                if (m_pEditedObject != null)
                {
                    m_pEditedObject.Type = ClickableAreaType_t.rectangle;
                }
                UpdateControlVisibility_();
            }
        }

        /// <summary>
        /// Handles click events on the ellipse button.
        /// </summary>
        private void OnEllipseClick_(object sender, EventArgs e)
        {
            // Same pattern as the icon handler, committing the ellipse type.
            if (!m_ellipseButton.Checked)
            {
                m_iconButton.Checked = false;
                m_rectangleButton.Checked = false;
                m_ellipseButton.Checked = true;
                m_polygonButton.Checked = false;
                m_lastType = ClickableAreaType_t.ellipse;
                if (m_pEditedObject != null)
                {
                    m_pEditedObject.Type = ClickableAreaType_t.ellipse;
                }
                UpdateControlVisibility_();
            }
        }

        /// <summary>
        /// Handles click events on the polygon button.
        /// </summary>
        private void OnPolygonClick_(object sender, EventArgs e)
        {
            // Unlike the other shapes, polygon is ignored when nothing is being edited.
            if (!m_polygonButton.Checked && m_pEditedObject != null)
            {
                m_iconButton.Checked = false;
                m_rectangleButton.Checked = false;
                m_ellipseButton.Checked = false;
                m_polygonButton.Checked = true;

                // An object with an existing polygon switches immediately and commits polygon as
                // m_lastType. Otherwise edit mode starts, and m_lastType keeps the previous shape
                // for cancel to restore.
                if (m_pEditedObject.HasOldPolygon)
                {
                    m_pEditedObject.Type = ClickableAreaType_t.polygon;
                    m_lastType = ClickableAreaType_t.polygon;
                    UpdateControlVisibility_();
                }
                else
                {
                    StartPolygonEdit_();
                }
            }
        }

        /// <summary>
        /// Handles click events on the polygon edit cancel button.
        /// </summary>
        private void OnPolygonEditCancelClick_(object sender, EventArgs e)
        {
            // If the remembered shape is polygon but there is no earlier polygon to fall back to,
            // cancelling reverts to icon-and-label instead.
            if (m_lastType == ClickableAreaType_t.polygon
                && (m_pEditedObject == null || !m_pEditedObject.HasOldPolygon))
            {
                m_lastType = ClickableAreaType_t.iconAndLabel;
            }

            if (m_pEditedObject != null)
            {
                // The object's edit is cancelled before its type is restored from m_lastType.
                m_pEditedObject.CancelPolygonEdit();
                m_pEditedObject.Type = m_lastType;
            }
            // Buttons are re-synced from m_lastType, because the polygon button was checked when
            // editing began.
            m_iconButton.Checked = m_lastType == ClickableAreaType_t.iconAndLabel;
            m_rectangleButton.Checked = m_lastType == ClickableAreaType_t.rectangle;
            m_ellipseButton.Checked = m_lastType == ClickableAreaType_t.ellipse;
            m_polygonButton.Checked = m_lastType == ClickableAreaType_t.polygon;
        }

        /// <summary>
        /// Handles click events on the polygon reset button.
        /// </summary>
        private void OnPolygonResetClick_(object sender, EventArgs e)
        {
            // Reset always enters edit mode, even for an object that already has a polygon.
            // m_lastType stays polygon, so a cancel keeps the old shape when HasOldPolygon holds.
            if (m_pEditedObject != null)
            {
                m_iconButton.Checked = false;
                m_rectangleButton.Checked = false;
                m_ellipseButton.Checked = false;
                m_polygonButton.Checked = true;
                StartPolygonEdit_();
            }
        }

        /// <summary>
        /// Handles click events on the show label checkbox.
        /// </summary>
        private void OnShowLabelCheckedChanged_(
            object sender, EventArgs e)
        {
            if (m_pEditedObject != null)
            {
                // The label flag is written straight to the object; with nothing edited, the
                // change is ignored.
                m_pEditedObject.ShowLabel = m_showLabelCheckBox.Checked;
            }
        }

        /// <summary>
        /// Handles click events on the delete button.
        /// </summary>
        private void OnDeleteClick_(object sender, EventArgs e)
        {
            var pEditedObject = m_pEditedObject;
            if (pEditedObject != null)
            {
                // Removing the object is left to the view; the panel itself only forwards the
                // request.
                m_pView.RemoveObject(pEditedObject);
            }
        }

        #endregion

        #region Polygon edit mode

        /// <summary>
        /// Sets us into polygon editing mode.
        /// </summary>
        private void StartPolygonEdit_()
        {
            // The flag and the control swap come before BeginPolygonEdit, so the panel is already
            // in edit layout when the object starts editing.
            m_bEditingPolygon = true;
            UpdateControlVisibility_();
            var pEditedObject = m_pEditedObject;
            if (pEditedObject != null)
            {
                pEditedObject.BeginPolygonEdit();
            }
        }

        /// <summary>
        /// Called when polygon editing is finished.
        /// </summary>
        private void OnPolygonEditingDone_(bool bSucceeded)
        {
            // Only a successful edit commits polygon as the last type; a failed one leaves the
            // previous shape for later reverts.
            m_bEditingPolygon = false;
            UpdateControlVisibility_();
            if (bSucceeded)
            {
                m_lastType = ClickableAreaType_t.polygon;
            }
        }

        #endregion

        #region Destruction

        /// <summary>
        /// Releases the panel and its controls.
        /// </summary>
        protected override void Dispose(bool bManaged)
        {
            // On the managed path the base is disposed first, then each child control that exists.
            if (bManaged)
            {
                base.Dispose(true);
                m_toolTip.Dispose();
                if (m_polygonEditCancelButton != null)
                {
                    m_polygonEditCancelButton.Dispose();
                }
                if (m_polygonEditDoneButton != null)
                {
                    m_polygonEditDoneButton.Dispose();
                }
                if (m_polygonEditImage != null)
                {
                    m_polygonEditImage.Dispose();
                }
                if (m_polygonEditLabel != null)
                {
                    m_polygonEditLabel.Dispose();
                }
                if (m_deleteButton != null)
                {
                    m_deleteButton.Dispose();
                }
                if (m_cameraRoiButton != null)
                {
                    m_cameraRoiButton.Dispose();
                }
                if (m_showLabelCheckBox != null)
                {
                    m_showLabelCheckBox.Dispose();
                }
                if (m_polygonResetButton != null)
                {
                    m_polygonResetButton.Dispose();
                }
                if (m_iconViewConeCheckBox != null)
                {
                    m_iconViewConeCheckBox.Dispose();
                }
                if (m_polygonButton != null)
                {
                    m_polygonButton.Dispose();
                }
                if (m_ellipseButton != null)
                {
                    m_ellipseButton.Dispose();
                }
                if (m_rectangleButton != null)
                {
                    m_rectangleButton.Dispose();
                }
                if (m_iconButton != null)
                {
                    m_iconButton.Dispose();
                }
            }
            else
            {
                // From the finalizer only the base is released, since other managed objects may
                // already have been finalized.
                base.Dispose(false);
            }
        }
        #endregion
    }
}
