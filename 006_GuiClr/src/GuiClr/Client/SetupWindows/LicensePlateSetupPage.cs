/*
 * Setup page for license plate channels. A list box holds Channel objects, and the selected
 * channel's own controls are moved onto the settings tab. A watch-list tab offers add, remove,
 * import and export. An image panel carries the drag rectangle used as the region of interest.
 * Selecting in the list box goes through OnSelectedChannelChanged_ to SetChannel_, which detaches
 * the previous channel's controls and device handler, attaches the new ones, lays them out and
 * calls UpdateDevice_. Image panel bound changes refresh m_roiBounds and then call UpdateRoi_.
 * Dispose first runs Destruct_, which unhooks events and disposes the panel, the channels and the
 * list box, and then disposes the page's own controls.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Helpers;
using GuiClr.Client.ViewControls;

using CmnClient;

namespace GuiClr.Client.SetupWindows
{
	internal partial class LicensePlateSetupPage : ControlSetSetupPage
	{
        /// <summary>
        /// Watch-list view control; its type raises WatchListChanged followed by Edited when its
        /// native watch list changes.
        /// </summary>
        private LicensePlateWLVC m_pWatchListVC;

        /// <summary>
        /// The tab control and tab pages are released last in Dispose(true), after the controls
        /// placed on them.
        /// </summary>
        private readonly TabControl m_tabControl;
        /// <summary>
        /// Receives the selected channel's controls in SetChannel_; its ClientSize bounds the grid
        /// in LayoutSettingsControls_.
        /// </summary>
        private readonly TabPage m_settingsTab;

        /// <summary>
        /// These labels belong to the page and are shared by all channels; only the value controls
        /// beside them change with the selection.
        /// </summary>
        private readonly Label m_channelNameLabel;
        private readonly Label m_channelDeviceLabel;
        private readonly Label m_channelContextLabel;
        /// <summary>
        /// Each "Pre" label takes a grid cell to the left of its edit, while each "Post" label is
        /// placed to the right of the edit by PositionRightOf after the grid is built.
        /// </summary>
        private readonly Label m_preRecordPreLabel;
        private readonly Label m_preRecordPostLabel;
        private readonly Label m_postRecordPreLabel;
        private readonly Label m_postRecordPostLabel;
        private readonly Label m_minConfidenceLabel;

        private readonly TabPage m_watchListTab;

        private readonly GroupBox m_watchListGroupBox;
        private readonly ListView m_watchList;
        private readonly Base.Controls.Button m_watchListAddButton;
        private readonly Base.Controls.Button m_watchListRemoveButton;
        private readonly Button m_watchListImportButton;
        private readonly Button m_watchListExportButton;

        /// <summary>
        /// Hidden by LayoutSettingsControls_ once a channel is selected.
        /// </summary>
        private readonly Base.Controls.Label m_noChannelLabel;
        private readonly Base.Controls.Label m_channelLabel;
        /// <summary>
        /// Items are Channel objects owned by this page; Destruct_ disposes each one, clears the
        /// items and then disposes the list box.
        /// </summary>
        private ListBox m_pChannelListBox;
        /// <summary>
        /// The channel whose controls are currently parented to m_settingsTab and whose device box
        /// is hooked to OnSelectedDeviceChanged_; null when none is selected.
        /// </summary>
        private Channel m_pSelectedChannel;

        private readonly Label m_pRoiLabel;
        private readonly ErrorProvider m_errorProvider;
        /// <summary>
        /// Its DragRectangle is the region of interest; DragRectangleChanged goes to OnRoiChanged_
        /// and ImageBoundsChanged to OnImageBoundsChanged_.
        /// </summary>
        private GuiClr.ImagePanel.ImagePanel m_pImagePanel;
        /// <summary>
        /// Copy of the image panel's ImageBounds, refreshed by OnImageBoundsChanged_ before
        /// UpdateRoi_ runs.
        /// </summary>
        private Rectangle m_roiBounds;

        /// <summary>
        /// Static, so a caller can get the page icon without creating a page; it asks
        /// ResourceLoader for the bitmap again on each call.
        /// </summary>
        public static Image GetImage()
        {
            return ResourceLoader.GetBitmap("LicensePlate");
        }
        /// <summary>
        /// Gives the error provider the warning icon and turns off blinking, so a flagged field
        /// shows a steady icon.
        /// </summary>
        private void Construct_()
        {
            m_errorProvider.Icon = ResourceLoader.GetIconFromBitmapName("Warning");
            m_errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }
        /// <summary>
        /// Teardown order matters. The view is closed and the selection is cleared first, so the
        /// selected channel's controls leave the settings tab and its device handler is removed
        /// while the channel is still alive. Only after that are handlers unhooked, the panel
        /// disposed and the channels released.
        /// </summary>
        private void Destruct_()
        {
            CloseCSView_();

            SetChannel_(null);

            // Unhooking before the items are cleared keeps any selection change raised by Clear
            // from reaching SetChannel_ with a disposed channel.
            m_pChannelListBox.SelectedIndexChanged -= OnSelectedChannelChanged_;

            m_pImagePanel.DragRectangleChanged -= OnRoiChanged_;
            m_pImagePanel.ImageBoundsChanged -= OnImageBoundsChanged_;

            if (m_pImagePanel != null)
            {
                m_pImagePanel.Dispose();
            }
            m_pImagePanel = null;

            // Explicit form of a foreach loop: it walks the items and disposes the enumerator if
            // it is IDisposable. The cast throws if an item is not a Channel.
            IEnumerator pEnum = m_pChannelListBox.Items.GetEnumerator();
            try
            {
                for (; pEnum.MoveNext();)
                {
                    Channel pChannel = (Channel)pEnum.Current;
                    // Only the local copy passed by ref can be cleared here; the item stays in the
                    // collection until Items.Clear below.
                    Module1.DisposeAndClearChannel(ref pChannel);
                }
            }
            finally
            {
                var disposable = pEnum as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // Cleared after the loop, because changing Items while enumerating would invalidate
            // the enumerator.
            m_pChannelListBox.Items.Clear();

            if (m_pChannelListBox != null)
            {
                m_pChannelListBox.Dispose();
            }
            m_pChannelListBox = null;
        }
        /// <summary>
        /// Copies the panel's current ImageBounds field by field into m_roiBounds and then
        /// recomputes the region of interest. For example, bounds (10, 20, 320, 240) give
        /// m_roiBounds X=10, Y=20, Width=320, Height=240.
        /// </summary>
        private void OnImageBoundsChanged_()
        {
            Rectangle defaultBounds = m_pImagePanel.DefaultImageBounds;
            Rectangle bounds        = m_pImagePanel.ImageBounds;

            m_roiBounds.X      = bounds.Left;
            m_roiBounds.Y      = bounds.Top;
            m_roiBounds.Width  = bounds.Width;
            m_roiBounds.Height = bounds.Height;

            UpdateRoi_();
        }
        private void OnWatchListSelectionChanged_(object sender, EventArgs e)
        {
            // The Remove button is enabled only while at least one row is selected. With 0
            // selected rows it is disabled; with 1 or more it is enabled.
            bool anyItemsSelected = m_watchList.SelectedItems.Count>0;

            m_watchListRemoveButton.Enabled = anyItemsSelected;
        }
        private void OnSelectedChannelChanged_(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and the range check turns that into
            // null, which makes SetChannel_ detach the current channel. "as" also yields null for
            // an item that is not a Channel.
            int     i        = m_pChannelListBox.SelectedIndex;
            Channel pChannel = i>=0 && i<m_pChannelListBox.Items.Count ? m_pChannelListBox.Items[i] as Channel : null;

            SetChannel_(pChannel);
        }
        private void OnSelectedDeviceChanged_(object sender, EventArgs e)
        {
            // Switching device resets the drag rectangle to an empty rectangle at the origin
            // before UpdateDevice_, so a region drawn on the previous device's image does not
            // stay.
            RectangleF roi = new RectangleF(0, 0, 0, 0);

            m_pImagePanel.DragRectangle = roi;

            UpdateDevice_();
        }
        private void OnChannelNameChanged_()
        {
            // Setting Sorted to true when it is already true does nothing, so toggling it off and
            // on forces the list box to re-sort by ToString, which is the edited channel name.
            m_pChannelListBox.Sorted = false;
            m_pChannelListBox.Sorted = true;
        }
        /// <summary>
        /// Reselecting the same channel is a no-op, so its controls are never added twice. Setting
        /// Parent to null removes the old channel's controls from the settings tab. The device
        /// handler is moved over as well, so only the selected channel's device box drives the
        /// image panel. UpdateDevice_ runs for every change, including a change to null.
        /// </summary>
        private void SetChannel_(Channel pChannel)
        {
            if (pChannel != m_pSelectedChannel)
            {
                if (m_pSelectedChannel != null)
                {
                    m_pSelectedChannel.m_name.Parent   = null;
                    m_pSelectedChannel.m_enabled.Parent = null;
                    m_pSelectedChannel.m_device.Parent = null;
                    m_pSelectedChannel.m_context.Parent = null;
                    m_pSelectedChannel.m_preRecordTime.Parent = null;
                    m_pSelectedChannel.m_postRecordTime.Parent = null;
                    m_pSelectedChannel.m_minConfidence.Parent = null;

                    m_pSelectedChannel.m_device.SelectedIndexChanged -= OnSelectedDeviceChanged_;
                }
                m_pSelectedChannel = pChannel;
                if (pChannel != null)
                {
                    m_settingsTab.Controls.Add(pChannel.m_name);
                    m_settingsTab.Controls.Add(m_pSelectedChannel.m_enabled);
                    m_settingsTab.Controls.Add(m_pSelectedChannel.m_device);
                    m_settingsTab.Controls.Add(m_pSelectedChannel.m_context);
                    m_settingsTab.Controls.Add(m_pSelectedChannel.m_preRecordTime);
                    m_settingsTab.Controls.Add(m_pSelectedChannel.m_postRecordTime);
                    m_settingsTab.Controls.Add(m_pSelectedChannel.m_minConfidence);

                    // Controls.Add puts new controls behind those already on the tab, so each is
                    // brought to the front. Every BringToFront call moves its control above the
                    // rest, so the last one called, m_minConfidence, ends on top.
                    m_pSelectedChannel.m_postRecordTime.BringToFront();
                    m_pSelectedChannel.m_preRecordTime.BringToFront();
                    m_pSelectedChannel.m_context.BringToFront();
                    m_pSelectedChannel.m_device.BringToFront();
                    m_pSelectedChannel.m_enabled.BringToFront();
                    m_pSelectedChannel.m_name.BringToFront();
                    m_pSelectedChannel.m_minConfidence.BringToFront();

                    // Hooked after the controls are placed, and unhooked in the branch above when
                    // this channel is later deselected.
                    m_pSelectedChannel.m_device.SelectedIndexChanged += OnSelectedDeviceChanged_;

                    // Runs only when a channel is set. With none, the labels keep whatever
                    // visibility they had before.
                    LayoutSettingsControls_();
                }
                UpdateDevice_();
            }
        }
        private void LayoutSettingsControls_()
        {
            if (m_pSelectedChannel != null)
            {
                m_channelNameLabel.Visible = true;
                m_channelDeviceLabel.Visible = true;
                m_channelContextLabel.Visible = true;
                m_preRecordPreLabel.Visible = true;
                m_preRecordPostLabel.Visible = true;
                m_postRecordPreLabel.Visible = true;
                m_postRecordPostLabel.Visible = true;
                m_minConfidenceLabel.Visible = true;
                m_noChannelLabel.Visible = false;

                // Label and value pairs form the grid rows in this order. The null label gives the
                // enabled check box a row without a caption.
                Control[] controls = {
					m_channelNameLabel,	m_pSelectedChannel.m_name,
					m_channelDeviceLabel,	m_pSelectedChannel.m_device,
					m_channelContextLabel,	m_pSelectedChannel.m_context,
					m_preRecordPreLabel,	m_pSelectedChannel.m_preRecordTime,
					m_postRecordPreLabel,	m_pSelectedChannel.m_postRecordTime,
					m_minConfidenceLabel, m_pSelectedChannel.m_minConfidence,
					null,					m_pSelectedChannel.m_enabled
				};

                Size formSize = m_settingsTab.ClientSize;

                // The grid starts at the list box's right edge plus three large form buffers; its
                // other bound is the tab's client width less five. For example, with the list box
                // right at 200, a buffer of 8 and a width of 600, the bounds are 224 and 560.
                GuiClr.Layout.GridLayout(m_pChannelListBox.Right + GuiClr.Layout.s_formBufferLarge * 3, formSize.Width - GuiClr.Layout.s_formBufferLarge * 5, GuiClr.Layout.s_controlBufferLarge, controls);

                // The fixed edit widths and the "Post" label positions must follow GridLayout, or
                // the grid would overwrite them. The "Post" labels are not in the grid array at
                // all.
                m_pSelectedChannel.m_preRecordTime.Width = Module1.s_largeEditWidth;
                GuiClr.Layout.PositionRightOf(m_preRecordPostLabel, m_pSelectedChannel.m_preRecordTime);

                m_pSelectedChannel.m_postRecordTime.Width = Module1.s_largeEditWidth;
                GuiClr.Layout.PositionRightOf(m_postRecordPostLabel, m_pSelectedChannel.m_postRecordTime);

            }
        }
        /// <summary>
        /// When disposing, Destruct_ runs first while the child controls still exist, then the base
        /// class, then the page's own controls in reverse declaration order. Each step sits in the
        /// finally of the one before, so a throwing step does not skip the rest. The finalizer path
        /// runs only Destruct_ and the base class.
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
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_errorProvider.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_pRoiLabel.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_channelLabel.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_noChannelLabel.Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            m_watchListExportButton.Dispose();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                m_watchListImportButton.Dispose();
                                            }
                                            finally
                                            {
                                                try
                                                {
                                                    m_watchListRemoveButton.Dispose();
                                                }
                                                finally
                                                {
                                                    try
                                                    {
                                                        m_watchListAddButton.Dispose();
                                                    }
                                                    finally
                                                    {
                                                        try
                                                        {
                                                            m_watchList.Dispose();
                                                        }
                                                        finally
                                                        {
                                                            try
                                                            {
                                                                m_watchListGroupBox.Dispose();
                                                            }
                                                            finally
                                                            {
                                                                try
                                                                {
                                                                    m_watchListTab.Dispose();
                                                                }
                                                                finally
                                                                {
                                                                    try
                                                                    {
                                                                        m_minConfidenceLabel.Dispose();
                                                                    }
                                                                    finally
                                                                    {
                                                                        try
                                                                        {
                                                                            m_postRecordPostLabel.Dispose();
                                                                        }
                                                                        finally
                                                                        {
                                                                            try
                                                                            {
                                                                                m_postRecordPreLabel.Dispose();
                                                                            }
                                                                            finally
                                                                            {
                                                                                try
                                                                                {
                                                                                    m_preRecordPostLabel.Dispose();
                                                                                }
                                                                                finally
                                                                                {
                                                                                    try
                                                                                    {
                                                                                        m_preRecordPreLabel.Dispose();
                                                                                    }
                                                                                    finally
                                                                                    {
                                                                                        try
                                                                                        {
                                                                                            m_channelContextLabel.Dispose();
                                                                                        }
                                                                                        finally
                                                                                        {
                                                                                            try
                                                                                            {
                                                                                                m_channelDeviceLabel.Dispose();
                                                                                            }
                                                                                            finally
                                                                                            {
                                                                                                try
                                                                                                {
                                                                                                    m_channelNameLabel.Dispose();
                                                                                                }
                                                                                                finally
                                                                                                {
                                                                                                    try
                                                                                                    {
                                                                                                        m_settingsTab.Dispose();
                                                                                                    }
                                                                                                    finally
                                                                                                    {
                                                                                                        try
                                                                                                        {
                                                                                                            m_tabControl.Dispose();
                                                                                                        }
                                                                                                        finally
                                                                                                        {
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Finalizer path: only Destruct_ and the base class run; the managed controls are
                // not touched.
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
