/*
 * User control that lists email recipients, with buttons to add addresses or groups, remove the
 * selected entry and send a test email. It subscribes to TestEmailResponse on the user management
 * view control it is given, keeping a ref-counted handle to it. It unsubscribes when that view
 * control is replaced and when the control is disposed. Removing an entry raises ParamsChanged and
 * re-checks whether a test can still be sent. Each resize lays out the list above a wrapped row of
 * buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GuiClr.Base.Controls;

using NativeHandles;
using CmnSys;
using If;

namespace GuiClr.Client.Controls
{
  // ==========================================================================
  internal unsafe partial class EmailAddressesControl : UserControl
  {
    /// <summary>
    /// The setter takes over the handle it is given. op_Assign adds this control's own reference,
    /// and the finally block then disposes the argument, so callers must not use that handle
    /// afterwards.
    /// </summary>
    public UserMgmtVCHandle UserMgmtVC
    {
      set
      {
        try
        {
          // Remove old.
          if (m_pUserMgmtVC.Get() != null)
          {
            // The handler is detached from the previous view control before the reference is
            // replaced, because afterwards that control can no longer be reached.
            m_pUserMgmtVC.op_MemberSelection().TestEmailResponse -= OnTestEmailResponse_;
          }

          m_pUserMgmtVC.op_Assign(value);

          // Add new.
          if (m_pUserMgmtVC.Get() == null)
          {
            // A null view control is allowed and leaves the control with no subscription. The
            // finally block still disposes the argument.
            return;
          }

          m_pUserMgmtVC.op_MemberSelection().TestEmailResponse += OnTestEmailResponse_;
        }
        finally
        {
          if (value != null)
          {
            value.Dispose();
          }
        }
      }
    }

    public int MaxAddresses
    {
      set
      {
        m_maxAddresses = value;
      }
    }

    public event EventHandler ParamsChanged;

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      DoLayout_();
    }

    private void OnSelectedItemChanged_()
    {
      m_removeButton.Enabled = m_list.SelectedItem != null;
    }

    private void OnRemoveButtonClick_(object sender, EventArgs e)
    {
      if ((m_list.SelectedItem != null))
      {
        m_list.RemoveItem(m_list.SelectedItem, true);
        if (ParamsChanged != null)
        {
          ParamsChanged(this, EventArgs.Empty);
        }
        // Sending a test is possible only while at least one entry remains.
        m_sendTestButton.Enabled = (m_list.Count > 0);
      }
    }

    private void DoLayout_()
    {
      Size size = this.ClientSize;
      // The height of the wrapped button row is measured at the current width, so that the list
      // can take the rest of the height.
      int yButtonHeight = Convert.ToInt32(GuiClr.Layout.WrapLayoutHeight(size.Width, m_addAddressButton, m_addUserGroupButton, m_removeButton, m_sendTestButton));

      GuiClr.Layout.Position(m_list, 0, 0);

      size = this.ClientSize;
      size = this.ClientSize;
      // The list height is the client height minus the button row height minus one spacing buffer.
      GuiClr.Layout.Stretch(m_list, size.Width, (size.Height - yButtonHeight) - GuiClr.Layout.s_controlBuffer);

      size = this.ClientSize;
      // The buttons wrap across the full width, starting just below the list.
      GuiClr.Layout.WrapLayout(0, size.Width, GuiClr.Layout.Below(m_list), m_addAddressButton, m_addUserGroupButton, m_removeButton, m_sendTestButton);
    }

    private void OnNativeDestructor_()
    {
      if (m_pUserMgmtVC.Get() != null)
      {
        m_pUserMgmtVC.op_MemberSelection().TestEmailResponse -= OnTestEmailResponse_;
      }
    }

    private void OnNativeFinalizer_()
    {
      Dispose();
    }

    // =============
    protected override void Dispose(bool b)
    {
      if (b)
      {
        try
        {
          // The handler is detached first, while m_pUserMgmtVC still holds the view control,
          // because the handle is disposed further down.
          OnNativeDestructor_();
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
              // Each release is nested in finally, so an exception from one still lets the later
              // ones run: the handle first, then the buttons, then the list.
              m_pUserMgmtVC.Dispose();
            }
            finally
            {
              try
              {
                m_sendTestButton.Dispose();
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
                    m_addUserGroupButton.Dispose();
                  }
                  finally
                  {
                    try
                    {
                      m_addAddressButton.Dispose();
                    }
                    finally
                    {
                      try
                      {
                        m_list.Dispose();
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
        try
        {
          OnNativeFinalizer_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    // ------------
    private readonly ListView<EmailAddressItem> m_list;
    private readonly GuiClr.Base.Controls.Button m_addAddressButton;
    private readonly GuiClr.Base.Controls.Button m_addUserGroupButton;
    private readonly GuiClr.Base.Controls.Button m_removeButton;
    private readonly GuiClr.Base.Controls.Button m_sendTestButton;

    private readonly UserMgmtVCHandle m_pUserMgmtVC;

    private int m_maxAddresses;
  }
}
