/*
 * A panel page that shows the input setup. It holds an InputActionPicker for each button, and
 * OnButton_, which Destruct_ detaches from the controller's Button event, sets the Pressed state
 * of the matching picker. UpdateClientSize_ sizes the panel to cover its children from the origin.
 * Dispose(true) runs Destruct_ once, guarded by m_bDisposed. It then disposes the base, the native
 * impl, the checkbox, the button, the labels and finally the controller, each in its own finally
 * so a throw does not skip the rest.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using GuiClr.Base.Helpers;
using GuiClr.Base.Controls;
using GuiClr.Base;
using GuiClr.App;

using Layout = GuiClr.Layout;
using GuiClr.ControlTemplates;

using EagleClr;
using StringOps = EagleClr.StringOps;
using System.Runtime.ExceptionServices;
using CmnClient.Input;

namespace GuiClr.ViewWindow
{
    public class InputSetupPage : Panel
    {
        #region Private Data
        private readonly Owl.bff m_pInputSetupVC;
        private readonly System.Windows.Forms.Label m_nameLabel;
        private readonly GuiClr.Base.Controls.Label m_noInputLabel;
        private readonly GuiClr.Base.Controls.Label m_installLabel;
        private readonly GuiClr.Base.Controls.Button m_installButton;
        private bool m_bHasInput;
        private readonly GuiClr.Base.Controls.CheckBox m_inputMirror;
        private readonly List<InputActionPicker> m_buttonActions;

        private readonly Owl.bfg m_pNativeImpl;
        /// <summary>
        /// Makes Destruct_ run its body at most once, so a second Dispose does not detach the
        /// handler or clear the controls again. The finalizer path sets it as well.
        /// </summary>
        private bool m_bDisposed;
        #endregion // Private Data

        private void Destruct_()
        {
            if (!m_bDisposed)
            {
                m_bDisposed = true;

                // Sets the controller's Enabled back to true and removes OnButton_, so the
                // controller stops calling into a page being torn down.
                m_pInputSetupVC.op_MemberSelection().Enabled = true;

                m_pInputSetupVC.op_MemberSelection().Button -= new ButtonHandler(OnButton_);

                // Clearing Controls detaches the children before base.Dispose runs. The children
                // held in fields are disposed one by one further down.
                this.Controls.Clear();
            }
        }

        private void OnButton_(byte buttonIdx, bool bPressed)
        {
            // Indices with no picker are ignored. For example, with three pickers a report for
            // index 5 is dropped. A byte index cannot be negative, so only the upper bound is
            // checked.
            if (buttonIdx < m_buttonActions.Count)
            {
                m_buttonActions[buttonIdx].Pressed = bPressed;
            }
        }

        private Rectangle GetControlBounds_(Control.ControlCollection controls)
        {
            // The union starts from an empty rectangle at (0,0), so the result always reaches back
            // to the origin. For example, one child at (10,10) of size 50x20 gives (0,0) with size
            // 60x30.
            Rectangle rect2 = new Rectangle(0, 0, 0, 0);
            foreach (Control control in controls)
            {
                Rectangle bounds = control.Bounds;
                rect2 = Rectangle.Union(rect2, bounds);
            }
            return rect2;
        }

        private void UpdateClientSize_()
        {
            Rectangle rect = GetControlBounds_(this.Controls);
            Size size = rect.Size;
            // With no children the client size becomes 0x0. Otherwise the panel covers the area
            // from the origin to the farthest right and bottom edges of its children.
            this.ClientSize = size;
        }
        private unsafe InputSetupPageNativeImpl* NativeImpl
        {
            get
            {
                // Returns the pointer that GetRef gives for the native impl. m_pNativeImpl is
                // disposed in Dispose(true).
                return m_pNativeImpl.GetRef();
            }
        }
        #region Dispose
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Order on the disposing path: Destruct_, base, native impl, mirror checkbox, install
            // button, install label, no-input label, name label, and the controller last. The
            // nesting means each step runs even if an earlier one throws.
            if (disposing)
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
                                m_inputMirror.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_installButton.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_installLabel.Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            m_noInputLabel.Dispose();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                m_nameLabel.Dispose();
                                            }
                                            finally
                                            {
                                                try
                                                {
                                                    m_pInputSetupVC.Dispose();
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
                // The finalizer path only marks the page disposed and runs the base; managed members
                // are left to their own finalizers.
                try
                {
                    m_bDisposed = true;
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
