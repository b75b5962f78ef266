using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using NativeHandles;
using GuiClr.Client.ViewControls;
using GuiClr.Client.Controls;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.ImagePanel;
using GuiClr.Base.Helpers;
using CmnClient;
using Button = GuiClr.Base.Controls.Button;
using ToolBar = GuiClr.Base.Controls.ToolBar;
using Label = System.Windows.Forms.Label;
using Localization = EagleClr.Localization;
namespace GuiClr.Client.SetupWindows
{
    internal partial class PrivacyZonesSetupPage : ControlSetSetupPage
    {
        /****** Privacy Zone list compoonents ******/
        private readonly Label m_listLabel;
        private readonly ListView<PrivacyZoneItem> m_list;
        private readonly Button m_addButton;
        private readonly Button m_removeButton;
        /****** Image Panel components ******/
        private readonly ToolBar m_imagePanelToolBar;
        private readonly ToolStripButton m_imagePanelArrowButton;
        private readonly ToolStripButton m_imagePanelPtzButton;
        private GuiClr.ImagePanel.ImagePanel m_pImagePanel;
        private readonly Panel m_imagePanelParent;
        private readonly InfoItemSetupControl m_privacyZoneRectHolder;
        private readonly StringInfoItemControl m_privacyZoneStringHolder;


        private readonly ViewControlHandle2 m_pDeviceCmdVC;

        private int m_maxPrivacyZones;
        private bool m_bPtzMode;
        private int m_selectedPrivacyZone;

        private VoidHandler m_pRunAfterCommit;

        private readonly PrivacyZonesNativeHolder m_pNativeImplPrivacyZonesSetupPage;

        protected override void OnPageStateChanged_(SetupPageState_t oldPageState)
        {
            base.OnPageStateChanged_(oldPageState);

            // Runs once the commit reaches a final state, whether accepted or failed, so a queued
            // refresh is never left behind after a failed save.
            if ((GetPageState_() == SetupPageState_t.Accepted) ||
                (GetPageState_() == SetupPageState_t.Failed))
            {
                if (m_pRunAfterCommit != null)
                {
                    m_pRunAfterCommit();
                    // Cleared after running so the deferred action fires at most once per queued
                    // commit.
                    m_pRunAfterCommit = null;
                }
            }

        }

        public static Image GetImage()
        {
            return ResourceLoader.GetBitmap("PrivacyZones");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        void Construct_()
        {
            // The temporary handle is disposed at the end of the using block, so the member must
            // take its own reference through op_Assign before then.
            using (ViewControlHandle2 deviceCmdVC = new ViewControlHandle2(new DeviceCmdVC()))
            {
                m_pDeviceCmdVC.op_Assign(deviceCmdVC);
            }
            // Initialize is called only after the member holds the command object; calling it on
            // the temporary would act on a handle that is about to be released.
            m_pDeviceCmdVC.op_MemberSelection().Initialize();
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        void Destruct_()
        {
            // The view is closed before the image panel is disposed and the controls are cleared,
            // so nothing it raises reaches controls that are already gone.
            this.CloseCSView_();

            if (m_pImagePanel != null)
            {
                m_pImagePanel.Dispose();
                m_pImagePanel = null;
            }

            Controls.Clear();
        }

        /// <summary>
        /// Releases the page's controls and native resources.
        /// </summary>
        /// <param name="disposing">True when called from Dispose, false when finalizing.</param>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                // Destruct_ runs inside try so the base class and the native handles are still
                // released if it throws.
                this.Destruct_();
            }
            finally
            {
                base.Dispose(disposing);
                // Managed and native handles are released only on an explicit Dispose; when
                // finalizing, other managed objects may already have been finalized.
                if (disposing)
                {
                    ((IDisposable)m_pNativeImplPrivacyZonesSetupPage).Dispose();
                    ((IDisposable)m_pDeviceCmdVC).Dispose();
                    ((IDisposable)m_privacyZoneStringHolder).Dispose();
                    ((IDisposable)m_privacyZoneRectHolder).Dispose();
                    m_imagePanelParent.Dispose();
                    m_imagePanelPtzButton.Dispose();
                    m_imagePanelArrowButton.Dispose();
                    m_imagePanelToolBar.Dispose();
                    m_removeButton.Dispose();
                    m_addButton.Dispose();
                    m_list.Dispose();
                    m_listLabel.Dispose();
                }
            }
        }

        /// <summary>
        /// Event handler for when the selected privacy zone within the image panel has been changed (moved/resized).
        /// </summary>
        private void OnRoiChanged_()
        {
            // A negative index means no zone is selected, so a drag is not saved to any list item.
            if (m_selectedPrivacyZone >= 0)
            {
                Rectangle imageBound = m_pImagePanel.ImageBounds;
                if (!imageBound.IsEmpty)
                {
                    // Save the resized regions of interest to the data listview
                    Rectangle imageBounds = m_pImagePanel.UnrotatedImageBounds;
                    RectangleF dragRectangle = m_pImagePanel.DragRectangle;
                    // The drag rectangle is in fractions of the image from 0 to 1. For example,
                    // with bounds 1920x1080 at origin 0 and a drag rectangle of (0.25, 0.25, 0.5,
                    // 0.5), the result is X=480, Y=270, W=959, H=539.
                    double imageHeight = (float)imageBounds.Height;
                    double imageWidth = (float)imageBounds.Width;
                    double imageHeight_2 = Convert.ToDouble(imageBounds.Height) * Convert.ToDouble(dragRectangle.Top);
                    double imageWidth_2 = Convert.ToDouble(imageBounds.Width) * Convert.ToDouble(dragRectangle.Left);
                    // One is subtracted from the width and height here. UpdateImagePanelROI_
                    // converts back without adding it, so each round trip shrinks the zone by
                    // about one pixel.
                    Rectangle imageRoi = new Rectangle((int)(imageBounds.Left + imageWidth_2),
                                                    (int)(imageBounds.Top + imageHeight_2),
                                                    (int)(dragRectangle.Width * imageWidth - 1),
                                                    (int)(dragRectangle.Height * imageHeight - 1));
                    m_list.GetItemAtIndex(m_selectedPrivacyZone).ImageRoi = imageRoi;
                    this.SaveValues_();
                }
            }
        }

        private void OnImageBoundsChanged_()
        {
            this.UpdateImagePanelROI_();

            // Add button should be disabled if the image panel is blank.
            //   (no new privacyzones can be added until the camera loads).
            m_addButton.Enabled = !m_pImagePanel.ImageBounds.IsEmpty;
        }

        /// <summary>
        /// Rests the internal item list per values in the database.
        /// </summary>
        private void OnPrivacyZonesChanged_()
        {
            this.LoadValues_();
            this.UpdateImagePanelROI_();
        }

        /// <summary>
        /// Event handler for when the selected item in the list view changes
        /// </summary>
        private void OnSelectedItemChanged_()
        {
            m_selectedPrivacyZone = m_list.SelectedIndex;
            // The switch to the newly selected zone is deferred until pending zone edits are
            // committed, so the panel does not show a zone before earlier changes are stored.
            this.CommitPendingPrivacyZones_(this.UpdateToSelectedPrivacyZone_);
        }

        /// <summary>
        /// Adds a privacy zone to be listed in the privacy zone list and monitored in the image panel this page manages.
        /// </summary>
        private void AddPrivacyZone_()
        {
            Rectangle imageBound = m_pImagePanel.ImageBounds;
            // A zone is added only when an image is present and the count is below
            // m_maxPrivacyZones.
            if (!imageBound.IsEmpty && m_list.Count < m_maxPrivacyZones)
            {
                Rectangle rect = m_pImagePanel.UnrotatedImageBounds;
                // Integer division: a 1921-pixel width gives a quarter of 480 and a half of 960,
                // so the new zone is centred to within a pixel.
                int imageHeight_4 = rect.Height / 4;
                int imageWidth_4 = rect.Width / 4;
                Rectangle imageRoi = new Rectangle(rect.Left + imageWidth_4, rect.Top + imageHeight_4,
                                                rect.Width / 2, rect.Height / 2); // halved/quartered for half the image width/height, starting one quarter from the start of the image
                PrivacyZoneItem item = new PrivacyZoneItem();
                // The index is the zero-based position in the list; removal re-indexes every item
                // to keep this rule.
                item.Index = m_list.Count;
                item.ImageRoi = imageRoi;
                m_list.AddItem(item);
                if (m_list.Items.Count > 0)
                {
                    m_list.SelectedIndex = m_list.Items.Count - 1;
                    m_selectedPrivacyZone = m_list.SelectedIndex;
                    this.UpdateToSelectedPrivacyZone_();
                }

                this.SaveValues_();
            }
        }

        private void OnRemoveButtonClick_(Object sender, EventArgs e)
        {
            int selectedIndex = m_list.SelectedIndex;
            if (selectedIndex >= 0)
            {
                // Prompt user to delete the item; if yes, remove it from the list; if no, leave it in the list
                PrivacyZoneItem targetedItem = m_list.SelectedItem;
                // A null selected item falls back to an empty name in the prompt.
                string itemName = targetedItem != null ? targetedItem.Text : "";
                string message = Localization.GetString("PrivacyZoneDeleteQuery") % itemName;
                if (MessageBox.Show(message, Localization.GetString("MainWindowTitle"), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.No)
                {
                    // Selection is cleared before removal so that no handler reads a stale index
                    // while the list shrinks.
                    m_list.SelectedItem = null;
                    m_selectedPrivacyZone = -1;
                    m_list.RemoveItem(selectedIndex, false);
                    // The list must be re-indexed (so the numbered names are appropriate as well as the internal Index value)
                    for (int index = 0; index < m_list.Count; index++)
                    {
                        m_list.GetItemAtIndex(index).Index = index;
                    }

                    m_list.Invalidate();

                    // Commit the data updates
                    this.SaveValues_();
                    this.UpdateImagePanelROI_();

                    // The selected-zone refresh is queued for OnPageStateChanged_ and runs after
                    // the commit finishes, on either success or failure.
                    m_pRunAfterCommit = this.UpdateToSelectedPrivacyZone_;

                    Commit_(false, false);

                }
            }
        }

        /// <summary>
        /// Converts the ROI of the selected privacy zone (Full res) to the imagePanel's ROI (imagePanel's res),
        /// scaled within the bounds of the zoomed/panned/zoomed-panned image within the image panel.
        /// </summary>
        private void UpdateImagePanelROI_()
        {
            // Both checks are needed: the stored index can exceed the count after a removal, and a
            // negative value means no selection.
            if ((m_selectedPrivacyZone >= 0) && (m_selectedPrivacyZone < m_list.Count))
            {
                Rectangle imageBound = m_pImagePanel.ImageBounds;
                if (!imageBound.IsEmpty)
                {
                    Rectangle imageRoi = m_list.GetItemAtIndex(m_selectedPrivacyZone).ImageRoi;
                    Rectangle imageBounds = m_pImagePanel.UnrotatedImageBounds;

                    float left, top, right, bottom;
                    // Pixel coordinates are converted back to 0–1 fractions of the unrotated
                    // image. For example, a ROI whose Left is 480 in a 1920-wide image at origin 0
                    // gives 0.25.
                    left = (float)((double)(imageRoi.Left - imageBounds.Left) / (double)imageBounds.Width);
                    top = (float)((double)(imageRoi.Top - imageBounds.Top) / (double)imageBounds.Height);
                    right = (float)((double)(imageRoi.Right - imageBounds.Left) / (double)imageBounds.Width);
                    bottom = (float)((double)(imageRoi.Bottom - imageBounds.Top) / (double)imageBounds.Height);

                    // Ensure dragRectangle will be within the image panel.
                    left = Math.Max(left, 0.0f);
                    top = Math.Max(top, 0.0f);
                    right = Math.Min(right, 1.0f);
                    bottom = Math.Min(bottom, 1.0f);

                    RectangleF dragRectangle = new RectangleF(left, top, right - left, bottom - top);
                    m_pImagePanel.DragRectangle = dragRectangle;
                }
            }
            else
            {
                // All four values are negative; this hides the drag rectangle when no zone is
                // selected.
                RectangleF dragRectangle = new RectangleF(-1, -1, -1, -1);
                m_pImagePanel.DragRectangle = dragRectangle;
            }
        }

        private void OnImagePanelArrowButtonClicked_(Object sender, EventArgs e)
        {
            this.SetPtzMode_(false);
        }

        private void OnImagePanelPtzButtonClicked_(Object sender, EventArgs e)
        {
            // Pending zone edits are committed first so they are not lost when the panel switches
            // to PTZ control.
            this.CommitPendingPrivacyZones_(null);
            this.SetPtzMode_(true);
            m_pImagePanel.Focus();
        }
        private unsafe PrivacyZonesSetupPageNativeImpl* NativeImpl
        {
            // The pointer comes from the holder and is valid only while
            // m_pNativeImplPrivacyZonesSetupPage is not disposed.
            get { return ((PrivacyZonesNativeHolder)m_pNativeImplPrivacyZonesSetupPage).GetRef(); }
        }
    }
}
