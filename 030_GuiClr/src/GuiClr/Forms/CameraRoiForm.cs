/*
 * Hosts an image panel on which the user drags a region of interest, with OK, Cancel and
 * restore-defaults buttons. Callers read and write the region through ROI, which converts it with
 * the panel's Rotate in each direction. Closing through OK or Cancel sets DialogResult.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CmnClient.Models;
using CmnSys;
using Eagle;

namespace GuiClr.Forms;

public partial class CameraRoiForm : Form
{
    private GuiClr.Base.Controls.Label m_pTitleLabel;

    private GuiClr.ImagePanel.ImagePanel m_pImagePanel;

    private System.Windows.Forms.Button m_pOkButton;

    private System.Windows.Forms.Button m_pCancelButton;

    private GuiClr.Base.Controls.Button m_pRestoreDefaultsButton;

    public unsafe CameraRoiForm(DeviceAddress* device, StreamMode_t mode, Uuid* exportJobUuid, string pTitle, string pCaption)
    {
        // If Construct_ throws, the flag stays false and the half-built form is disposed before
        // the exception leaves the constructor.
        bool constructed = false;
        try
        {
            Construct_(device, mode, exportJobUuid, pTitle, pCaption);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                base.Dispose(true);
            }
        }
    }

    public RectangleF ROI
    {
        get
        {
            // The getter passes false to Rotate and the setter passes true. The value callers see
            // is therefore the rotated form of the panel's drag rectangle, not the raw rectangle.
            RectangleF input = m_pImagePanel.DragRectangle;
            return m_pImagePanel.Rotate(input, false);
        }
        set
        {
            RectangleF dragRectangle = m_pImagePanel.Rotate(value, true);
            m_pImagePanel.DragRectangle = dragRectangle;
        }
    }

    public uint Overlays
    {
        set
        {
            // Default overlays are turned off before the enumerated value is stored. The property
            // has no getter.
            m_pImagePanel.UseDefaultOverlays = false;
            m_pImagePanel.EnumeratedOverlays = value;
        }
    }

    private void Destruct_()
    {
    }

    private void OnOkButtonClick_(object sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;
    }

    private void OnCancelButtonClick_(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
    }

    private void OnRestoreDefaultsClick_(object sender, EventArgs e)
    {
        // Resets the drag rectangle to origin 0,0 with width and height 1. This writes the panel
        // directly, without the Rotate step that the ROI setter applies.
        RectangleF dragRectangle = new RectangleF(0f, 0f, 1f, 1f);
        m_pImagePanel.DragRectangle = dragRectangle;
    }

    /// <summary>
    /// Passes the disposing flag through to the base form unchanged.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            base.Dispose(true);
            return;
        }
        base.Dispose(false);
    }
}
