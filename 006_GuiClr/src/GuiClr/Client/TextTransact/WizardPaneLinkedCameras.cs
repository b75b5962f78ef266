/*
 * Wizard pane with a caption, a device tree, and two rows that each pair a leading label, a
 * numeric up-down and a trailing label for pre- and post-buffer values. DoLayout_ runs on every
 * resize and builds the buffer rows from the bottom up. The device tree then takes whatever height
 * is left between the caption and those rows. Dispose releases the base pane first, then the
 * labels and up-downs.
 */
using System;
using System.Runtime.InteropServices;
using CmnSys;
using CmnSys.TextTransact;
using GuiClr.DeviceTree;
using GuiClr.Base.Helpers;
using System.Windows.Forms;

namespace GuiClr.Client.TextTransact
{
    internal class WizardPaneLinkedCameras : WizardPaneBase
    {
        #region Children
        private readonly GuiClr.Base.Controls.Label m_caption;
        private DeviceTree.DeviceTree m_pDeviceTree;
        private readonly System.Windows.Forms.Label m_preBufferPreLabel;
        private readonly NumericUpDown m_preBufferUpDown;
        private readonly System.Windows.Forms.Label m_preBufferPostLabel;
        private readonly System.Windows.Forms.Label m_postBufferPreLabel;
        private readonly NumericUpDown m_postBufferUpDown;
        private readonly System.Windows.Forms.Label m_postBufferPostLabel;
        #endregion

        #region Construct / Destruct
        private void Construct_() { }
        /// <summary>
        /// Destruct_ goes through the standard Dispose(), which ends in Dispose(true) below.
        /// </summary>
        private void Destruct_() { Dispose(); }
        #endregion

        #region Message handling
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            DoLayout_();
        }

        private void DoLayout_()
        {
            GuiClr.Layout.Position(m_caption, GuiClr.Layout.s_formBufferLarge, 0);
            m_caption.ResizeToWidth(ClientSize.Width - GuiClr.Layout.s_formBufferLarge * 2);

            // The tree is indented by twice s_formBufferLarge, and the same amount is left free on
            // the right when it is stretched.
            var spacerWidth = GuiClr.Layout.s_formBufferLarge * 2;
            GuiClr.Layout.Position(m_pDeviceTree, spacerWidth, GuiClr.Layout.BelowLarge(m_caption));

            // The wider of the two leading labels sets where both up-downs start, and each label
            // is right-aligned to labelStart. For example, with labels 80 and 60 wide, the 60-wide
            // label begins 20 px further right and both up-downs start at spacerWidth + 80.
            var preCaptionWidth = Math.Max(m_postBufferPreLabel.Width, m_preBufferPreLabel.Width);
            var labelStart = spacerWidth + preCaptionWidth;

            // The post-buffer row sits flush with the client bottom, its top at ClientSize.Height
            // minus the up-down height.
            GuiClr.Layout.Position(m_postBufferPreLabel, labelStart - m_postBufferPreLabel.Width, ClientSize.Height - m_postBufferUpDown.Height);
            GuiClr.Layout.PositionRightOf(m_postBufferUpDown, m_postBufferPreLabel);
            GuiClr.Layout.PositionRightOf(m_postBufferPostLabel, m_postBufferUpDown);
            // The pre-buffer row goes one up-down height above the post row and is raised further
            // by s_controlBuffer for spacing.
            var preBufferRowTop = m_postBufferUpDown.Top - m_preBufferUpDown.Height;
            GuiClr.Layout.Position(m_preBufferPreLabel, labelStart - m_preBufferPreLabel.Width, preBufferRowTop - GuiClr.Layout.s_controlBuffer);
            GuiClr.Layout.PositionRightOf(m_preBufferUpDown, m_preBufferPreLabel);
            GuiClr.Layout.PositionRightOf(m_preBufferPostLabel, m_preBufferUpDown);

            // This step comes last because the tree's height depends on the pre-buffer label's
            // top, ending s_controlBufferLarge above it. For example, a tree top of 40, a label
            // top of 300 and a buffer of 8 give a height of 252.
            GuiClr.Layout.Stretch(m_pDeviceTree, ClientSize.Width - spacerWidth * 2, m_preBufferPreLabel.Top - m_pDeviceTree.Top - GuiClr.Layout.s_controlBufferLarge);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Base disposal runs before the children. Each child Dispose is in a finally, so the rest
        /// still run if one throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    try
                    {
                        m_postBufferPostLabel.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_postBufferUpDown.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_postBufferPreLabel.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_preBufferPostLabel.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_preBufferUpDown.Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            m_preBufferPreLabel.Dispose();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                m_caption.Dispose();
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
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
}
