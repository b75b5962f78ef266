/*
 * Builds the acknowledgement step of the alarm wizard. On each resize, DoLayout_ stacks the
 * require-text and digital-output checkboxes from the top, pins the grant/deny checkbox to the
 * bottom and stretches the device tree between them. Ticking the digital-output checkbox makes the
 * tree's checks editable and enables grant/deny. Both event handlers end by calling
 * UpdateCanProceed_.
 */
using System;
using System.Windows.Forms;
using GuiClr.ControlTemplates;
using GuiClr.DeviceTree;
using CmnSys;

namespace GuiClr.Client.AlarmMgmt
{
  /// <summary>
  /// This pane lets the user specify how the alarm is acknowledged and which
  /// digital outputs are involved.
  /// </summary>
  internal class AlarmAckPane: AlarmWizardPane
  {
    // Members //
    private readonly CheckBox m_requireTextOnAckCheckBox;
    private readonly CheckBox m_digitalOutputCheckBox;
    private readonly DeviceTree.DeviceTree m_deviceTree;
    private readonly CheckBox m_grantDenyCheckBox;

    // Overrides //
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      DoLayout_();
    }

    // AlarmAckPane methods //
    private void DoLayout_()
    {
      GuiClr.Layout.Position(m_requireTextOnAckCheckBox, GuiClr.Layout.s_formBufferLarge, 0);
      GuiClr.Layout.Position(m_digitalOutputCheckBox, GuiClr.Layout.s_formBufferLarge,
        GuiClr.Layout.Below(m_requireTextOnAckCheckBox));
      GuiClr.Layout.Position(m_deviceTree, GuiClr.Layout.s_formBufferEmphasized,
        GuiClr.Layout.Below(m_digitalOutputCheckBox));
      // This checkbox is pinned before the tree is stretched, because the tree's height is
      // measured to its Top.
      GuiClr.Layout.Position(m_grantDenyCheckBox, GuiClr.Layout.s_formBufferEmphasized,
        ClientSize.Height - m_grantDenyCheckBox.Height);
      // The tree fills the width less an emphasized margin on each side. Its height runs from the
      // tree's Top to the grant/deny Top, less a control buffer. Example: client height 400 and
      // checkbox height 20 give a Top of 380, so a tree Top of 60 with a buffer of 5 gives 315.
      GuiClr.Layout.Stretch(m_deviceTree,
        ClientSize.Width - GuiClr.Layout.s_formBufferEmphasized * 2,
        m_grantDenyCheckBox.Top - m_deviceTree.Top - GuiClr.Layout.s_controlBuffer);
    }
    private void OnDigitalOutputCheckedChanged_(object sender, EventArgs e)
    {
      m_deviceTree.CheckEditable = m_digitalOutputCheckBox.Checked;
      m_grantDenyCheckBox.Enabled = m_digitalOutputCheckBox.Checked;
      UpdateCanProceed_();
    }
    private unsafe void OnDeviceChecked_(
      DeviceAddress* device,
      bool bChecked)
    {
      UpdateCanProceed_();
    }

    private void Destruct_()
    {
      // Controls is emptied first so base.Dispose(true) does not dispose the children; each one is
      // disposed explicitly afterwards.
      Controls.Clear();
    }

    protected override void Dispose(bool b)
    {
      // Each field is disposed inside its own nested finally, so if one throws, the rest are still
      // disposed, in reverse of declaration order.
      if(b)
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
              m_grantDenyCheckBox.Dispose();
            }
            finally
            {
              try
              {
                m_deviceTree.Dispose();
              }
              finally
              {
                try
                {
                  m_digitalOutputCheckBox.Dispose();
                }
                finally
                {
                  try
                  {
                    m_requireTextOnAckCheckBox.Dispose();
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
      else
      {
        base.Dispose(false);
      }
    }
  };
}
