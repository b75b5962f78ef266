/*
 * Wizard pane listing watch groups in a tree, with a name label and add, remove and modify buttons
 * beside it. Layout reruns on resize, and Module1.anhq, given the native impl, decides whether
 * remove and modify appear and how the buttons stack. Destruct_ detaches OnWatchGroupDbChanged_
 * from the setup view's WatchGroupsChanged event. It runs first on both dispose paths, before the
 * base pane and the native handle are released.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CmnSys.TextTransact;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.ControlTemplates;
using NativeHandles;

namespace GuiClr.Client.TextTransact
{
    internal partial class WizardPaneWatchGroup : WizardPaneBase
    {
        #region Children
        private readonly GuiClr.Base.Controls.Label m_caption;
        private readonly GuiClr.ControlTemplates.DataFormatTreeControl m_watchGroupList;
        private readonly GuiClr.Base.Controls.Label m_watchGroupName;
        private readonly GuiClr.Base.Controls.Button m_addButton;
        private readonly GuiClr.Base.Controls.Button m_removeButton;
        private readonly GuiClr.Base.Controls.Button m_modifyButton;
        #endregion

        #region Native children
        private readonly WatchGroupNativeHandle m_pNativeImpl;
        #endregion

        #region Impl.
        /// <summary>
        /// Detaches with a new delegate of the same target and method, which delegate equality
        /// treats as the same handler; this is skipped when TextTransactSetupVC is null. A handler
        /// left attached keeps the pane reachable from the event source, which could then call into
        /// it after disposal.
        /// </summary>
        private void Destruct_()
        {
            if (m_pTextSourceHolder.TextTransactSetupVC != null)
                m_pTextSourceHolder.TextTransactSetupVC.WatchGroupsChanged -= new VoidHandler(OnWatchGroupDbChanged_);
        }
        #endregion

        #region Message handling
        /// <summary>
        /// When the pane gains focus, keyboard focus goes straight to the watch group list.
        /// </summary>
        protected override void OnFocused_()
        {
            m_watchGroupList.Focus();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            DoLayout_();
        }

        private unsafe void DoLayout_()
        {
            var clientSize = ClientSize;
            // The caption is resized before it is positioned, so it spans the client width minus
            // s_formBufferLarge on each side.
            m_caption.ResizeToWidth(clientSize.Width - GuiClr.Layout.s_formBufferLarge * 2);
            GuiClr.Layout.Position(m_caption, GuiClr.Layout.s_formBufferLarge, 0);
            GuiClr.Layout.Position(m_watchGroupList, GuiClr.Layout.s_formBufferLarge * 2, GuiClr.Layout.BelowLarge(m_caption));
            // The list keeps a fixed width of Module1.wen and runs from below the caption to the
            // bottom of the client area.
            GuiClr.Layout.Stretch(m_watchGroupList, Module1.wen, ClientSize.Height - m_watchGroupList.Top);

            var watchGroupNameLeft = m_watchGroupList.Right + GuiClr.Layout.s_formBufferLarge;
            // The name label fills the space from s_formBufferLarge right of the list to
            // s_formBufferLarge short of the right edge, at a fixed 25 px height.
            var watchGroupNameRight = ClientSize.Width - GuiClr.Layout.s_formBufferLarge;
            GuiClr.Layout.Position(m_watchGroupName, watchGroupNameLeft, m_watchGroupList.Top);
            GuiClr.Layout.Stretch(m_watchGroupName, watchGroupNameRight - watchGroupNameLeft, 25);

            // When Module1.anhq returns true, modify, remove and add stack downward in that order.
            // Otherwise remove and modify are hidden and add takes the top slot. The x offset is
            // list.Right plus half of what remains after Module1.wfe; for example, list.Right 200,
            // client width 500 and wfe 100 give 200 + (500 - 100 - 200) / 2 = 300.
            if (Module1.anhq((Eagle.Uuid*)NativeImpl))
            {
                m_removeButton.Visible = m_modifyButton.Visible = true;
                GuiClr.Layout.Position(m_modifyButton, m_watchGroupList.Right + (ClientSize.Width - Module1.wfe - m_watchGroupList.Right) / 2, m_watchGroupName.Bottom + GuiClr.Layout.s_formBufferLarge);
                GuiClr.Layout.PositionBelow(m_removeButton, m_modifyButton);
                GuiClr.Layout.PositionBelow(m_addButton, m_removeButton);
            }
            else
            {
                m_removeButton.Visible = m_modifyButton.Visible = false;
                GuiClr.Layout.Position(m_addButton, m_watchGroupList.Right + (ClientSize.Width - Module1.wfe - m_watchGroupList.Right) / 2, m_watchGroupName.Bottom + GuiClr.Layout.s_formBufferLarge);
            }
        }

        /// <summary>
        /// Adapts the tree's selection event to the parameterless OnSelectedWatchGroupChanged_,
        /// dropping the event arguments.
        /// </summary>
        private void OnSelectedWatchGroupItemChanged_(object sender, TreeViewEventArgs e)
        {
            OnSelectedWatchGroupChanged_();
        }
        #endregion

        #region Properties
        /// <summary>
        /// The pointer is read from m_pNativeImpl on each access rather than cached.
        /// </summary>
        private unsafe WizardPaneWatchGroupNativeImpl* NativeImpl
        {
            get { return m_pNativeImpl.GetRef(); }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Unsubscribes first, then disposes the base pane, the native handle and the child
        /// controls. Each step is in a finally, so a throwing Dispose does not skip the rest, and
        /// the last exception thrown is the one that escapes.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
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
                            m_pNativeImpl.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_modifyButton.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_removeButton.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_addButton.Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            m_watchGroupName.Dispose();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                m_watchGroupList.Dispose();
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
        #endregion
    }
}
