using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EagleClr;
using NativeHandles;

namespace GuiClr.Client.Controls
{
  /// <summary>
  /// The control's construction half, which no file held: the list and buttons its Dispose
  /// releases, the add, send-test and test-response handlers, and the recipients the e-mail rule
  /// page (EmailAlertsSetupPage) reads and sets.
  /// </summary>
  internal partial class EmailAddressesControl
  {
    public EmailAddressesControl()
    {
      m_list = new Base.Controls.ListView<EmailAddressItem>();
      m_addAddressButton = new Base.Controls.Button();
      m_addUserGroupButton = new Base.Controls.Button();
      m_removeButton = new Base.Controls.Button();
      m_sendTestButton = new Base.Controls.Button();
      m_pUserMgmtVC = new UserMgmtVCHandle();

      // String-table keys in the control's naming (each shows as itself: the sources hold no table).
      m_addAddressButton.Text = Localization.GetString("EmailAddressesControlAddAddressButton");
      m_addUserGroupButton.Text = Localization.GetString("EmailAddressesControlAddUserGroupButton");
      m_removeButton.Text = Localization.GetString("EmailAddressesControlRemoveButton");
      m_sendTestButton.Text = Localization.GetString("EmailAddressesControlSendTestButton");
      m_addAddressButton.Size = GuiClr.Layout.s_defaultButtonSize;
      m_addUserGroupButton.Size = GuiClr.Layout.s_defaultButtonSize;
      m_removeButton.Size = GuiClr.Layout.s_defaultButtonSize;
      m_sendTestButton.Size = GuiClr.Layout.s_defaultButtonSize;

      Controls.Add(m_list);
      Controls.Add(m_addAddressButton);
      Controls.Add(m_addUserGroupButton);
      Controls.Add(m_removeButton);
      Controls.Add(m_sendTestButton);

      m_list.SelectedItemChanged += OnSelectedItemChanged_;
      m_addAddressButton.Click += OnAddAddressButtonClick_;
      m_removeButton.Click += OnRemoveButtonClick_;
      m_sendTestButton.Click += OnSendTestButtonClick_;
      m_removeButton.Enabled = false;
      m_sendTestButton.Enabled = false;
    }

    /// <summary>
    /// The recipients as the rule keeps them: an address, or a user or group by id, with its label.
    /// </summary>
    public List<(string Label, uint UserId, uint GroupId)> Addresses
    {
      get
      {
        return m_list.Items.Select(i => (i.Label, i.UserId, i.GroupId)).ToList();
      }
      set
      {
        m_list.ClearItems();
        m_list.AddItems(value.Select(a => new EmailAddressItem(a.Label, a.UserId, a.GroupId)).ToList());
        m_sendTestButton.Enabled = m_list.Count > 0;
      }
    }

    /// <summary>
    /// Adds a well-formed address that is not listed yet, up to MaxAddresses.
    /// </summary>
    public void AddAddress(string address)
    {
      if (m_list.Count >= m_maxAddresses || !NativeBridge.StringOps.IsProperEmailString(address) ||
          m_list.Items.Any(i => i.UserId == 0 && i.GroupId == 0 && i.Label == address))
      {
        return;
      }
      m_list.AddItem(new EmailAddressItem(address, 0, 0));
      m_sendTestButton.Enabled = true;
      ParamsChanged?.Invoke(this, EventArgs.Empty);
    }

    private void OnAddAddressButtonClick_(object sender, EventArgs e)
    {
      using (Form form = new Form())
      using (TextBox address = new TextBox())
      using (System.Windows.Forms.Button ok = new System.Windows.Forms.Button())
      {
        form.Text = m_addAddressButton.Text;
        form.FormBorderStyle = FormBorderStyle.FixedDialog;
        ok.Text = (string)Localization.GetString("OK");
        ok.DialogResult = DialogResult.OK;
        GuiClr.Layout.Position(address, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer);
        GuiClr.Layout.Stretch(address, 240);
        GuiClr.Layout.PositionBelow(ok, address);
        form.Controls.Add(address);
        form.Controls.Add(ok);
        form.AcceptButton = ok;
        form.ClientSize = new System.Drawing.Size(address.Right + GuiClr.Layout.s_formBuffer, ok.Bottom + GuiClr.Layout.s_formBuffer);
        if (form.ShowDialog(this) == DialogResult.OK)
        {
          AddAddress(address.Text.Trim());
        }
      }
    }

    private void OnSendTestButtonClick_(object sender, EventArgs e)
    {
      if (m_pUserMgmtVC.Get() != null)
      {
        m_pUserMgmtVC.op_MemberSelection().SendTestEmail(m_list.Items.Select(i => i.Label).ToList());
      }
    }

    private unsafe void OnTestEmailResponse_(bool bSuccess, std.PackedValue* errorString)
    {
      string text = bSuccess ? (string)Localization.GetString("EmailTestSent")
                             : (string)Localization.GetString("EmailTestFailed") + "\n" + NativeHandles.StringOps.StdStringToSystemString(errorString);
      MessageBox.Show(this, text, (string)Localization.GetString("MainWindowTitle"), MessageBoxButtons.OK,
                      bSuccess ? MessageBoxIcon.Information : MessageBoxIcon.Error);
    }
  }
}
