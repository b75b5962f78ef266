/*
 * Builds the recording step of the alarm wizard: a label and camera tree at the top, a view-linked
 * checkbox at the bottom, and two rows above it for the pre-buffer and the maximum recording
 * length. DoLayout_ runs on every resize and works upward from the bottom, placing each row from
 * the Top of the control below it. The tree is stretched last into whatever height remains.
 * Checking a device calls UpdateCanProceed_.
 */
using System;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.DeviceTree;
using CmnSys;
using CheckBox = System.Windows.Forms.CheckBox;

namespace GuiClr.Client.AlarmMgmt
{
  /// <summary>
  /// This pane allows the user to pick what cameras will be recorded as a
  /// result of the alarm. They can also specify the duration of the recording.
  /// </summary>
  internal class AlarmCamerasPane: AlarmWizardPane
  {
    // Members //
    private readonly GuiClr.Base.Controls.Label m_deviceLabel;
    private readonly DeviceTree.DeviceTree m_deviceTree;
    private readonly System.Windows.Forms.Label m_preBufferPreLabel;
    private readonly NumericUpDown m_preBufferUpDown;
    private readonly System.Windows.Forms.Label m_preBufferPostLabel;
    private readonly System.Windows.Forms.Label m_maxRecordLabel;
    private readonly MinuteAndSecondPicker m_maxRecordPicker;
    private readonly CheckBox m_viewLinkedCheckBox;

    // Overrides //
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      DoLayout_();
    }

    // AlarmCamerasPane methods //
    private void DoLayout_()
    {
      GuiClr.Layout.Position(m_deviceLabel, GuiClr.Layout.s_formBufferLarge, 0);
      // The tree is positioned only after this resize, so it is placed below the label at its
      // resized size.
      m_deviceLabel.ResizeToWidth(ClientSize.Width -
        GuiClr.Layout.s_formBufferLarge * 2);
      GuiClr.Layout.Position(m_deviceTree, GuiClr.Layout.s_formBufferEmphasized,
        GuiClr.Layout.Below(m_deviceLabel));

      GuiClr.Layout.Position(m_viewLinkedCheckBox, GuiClr.Layout.s_formBufferEmphasized,
        ClientSize.Height - m_viewLinkedCheckBox.Height);

      // Both rows share a label column this wide, and each label is shifted right by the
      // difference so the right edges line up. Example: label widths 90 and 70 put the pre-buffer
      // label 20 pixels further right, and the picker and up-down then start at the same x.
      int labelWidth = Math.Max(m_maxRecordLabel.Width,
        m_preBufferPreLabel.Width);

      // Maximum recording length.
      int maxRecordBottom = m_viewLinkedCheckBox.Top - m_maxRecordPicker.Height;
      GuiClr.Layout.Position(m_maxRecordLabel,
        GuiClr.Layout.s_formBufferEmphasized + labelWidth - m_maxRecordLabel.Width,
        maxRecordBottom - GuiClr.Layout.s_controlBuffer);
      GuiClr.Layout.PositionRightOf(m_maxRecordPicker, m_maxRecordLabel);

      // Pre-buffer.
      int preBufferBottom = m_maxRecordPicker.Top - m_preBufferUpDown.Height;
      GuiClr.Layout.Position(m_preBufferPreLabel,
        GuiClr.Layout.s_formBufferEmphasized + labelWidth - m_preBufferPreLabel.Width,
        preBufferBottom - GuiClr.Layout.s_controlBuffer);
      GuiClr.Layout.PositionRightOf(m_preBufferUpDown, m_preBufferPreLabel);
      GuiClr.Layout.PositionRightOf(m_preBufferPostLabel, m_preBufferUpDown);

      // Camera tree.
      GuiClr.Layout.Stretch(m_deviceTree,
        ClientSize.Width - GuiClr.Layout.s_formBufferEmphasized * 2,
        m_preBufferPreLabel.Top - m_deviceTree.Top -
        GuiClr.Layout.s_controlBufferLarge);
    }
    private unsafe void OnDeviceChecked_(
      DeviceAddress* device,
      bool bChecked)
    {
      UpdateCanProceed_();
    }

    private void Destruct_()
    {
      Controls.Clear();
    }

    /// <summary>
    /// Destruct_ clears Controls so base.Dispose(true) does not dispose the children. The nested
    /// finally blocks then dispose every field in reverse declaration order, even if one of them
    /// throws.
    /// </summary>
    protected override void Dispose(bool b)
    {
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
              m_viewLinkedCheckBox.Dispose();
            }
            finally
            {
              try
              {
                m_maxRecordPicker.Dispose();
              }
              finally
              {
                try
                {
                  m_maxRecordLabel.Dispose();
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
                          m_deviceTree.Dispose();
                        }
                        finally
                        {
                          try
                          {
                            m_deviceLabel.Dispose();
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
      else
      {
        base.Dispose(false);
      }
    }
  }
}
