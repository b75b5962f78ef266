/*
 * Hosts the bandwidth setup page: a device panel with a header and data rate and duty rate stat
 * labels, plus a storage usage bar painted between two labels. Estimates are computed once, the
 * first time the page state becomes loaded. Construct_ subscribes to the client system's
 * NewServerList event. Disposal frees owned parts in nested finally blocks so that each one is
 * released even if an earlier step throws.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GuiClr.Base.Helpers;
using GuiClr.Client.ViewControls;
using NativeHandles;

#endregion

namespace GuiClr.Client.SetupWindows;

internal partial class BandwidthSetupPage : ControlSetSetupPage
{
    private readonly ViewControlHandle m_pVC;

    // Device panel stuff
    private Panel? m_pDevicePanel;
    private Panel? m_pDeviceScrollPanel;
    private HeaderRenderer? m_pHeaderRenderer;
    private LabelRenderer? m_pFullDataRateLabel;
    private LabelRenderer? m_pHalfDataRateLabel;
    private LabelRenderer? m_pQuarterDataRateLabel;
    private LabelRenderer? m_pLowQualityDataRateLabel;
    private LabelRenderer? m_pDutyRateLabel;
    private readonly GuiClr.Base.Controls.Label m_volumeUsagePreLabel;
    private readonly GuiClr.Base.Controls.Label m_volumeUsagePostLabel;
    private ToolTip? m_pToolTip;

    /// <summary>
    /// m_usedPct is the used share of storage, where 1.0 means full. OnPaint clamps it before
    /// drawing.
    /// </summary>
    private ulong m_totalStorage;
    private ulong m_usedStorage;
    private double m_usedPct;

    private bool m_valuesLoaded;
    private readonly NativePageHandle m_pNativeImpl;

    public static Image GetImage()
    {
        return ResourceLoader.GetBitmap("Bandwidth") ?? null;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        var graphics = e.Graphics;

        // draw the storage bar.
        var destRect = 
            new Rectangle(m_volumeUsagePreLabel.Right + GuiClr.Layout.s_controlBufferLarge, 
                m_volumeUsagePreLabel.Top, 
                m_volumeUsagePostLabel.Left - (GuiClr.Layout.s_controlBufferLarge * 2) - m_volumeUsagePreLabel.Right, 
                m_volumeUsagePreLabel.Height - 1);

        // Values above 0.995 snap to a full bar, and the result is then clamped to 0..1. The fill
        // is inset by 2 pixels, so a 203-pixel bar at 0.5 fills (203 - 3) * 0.5 = 100 pixels.
        var usedPct = m_usedPct;
        if (usedPct > 0.995)
        {
            usedPct = 1.0;
        }

        usedPct = Math.Max(Math.Min(usedPct, 1.0), 0.0);
        var usedRect = new Rectangle(destRect.Left + 2, destRect.Top + 2, (int)((destRect.Width - 3) * usedPct), destRect.Height - 3);

        graphics.FillRectangle(Brushes.White, destRect);
        graphics.DrawRectangle(Pens.Black, destRect);

        // Near-zero usage draws only the empty white bar, with no gradient.
        if (usedPct > 0.0001)
        {
            var endColour = Color.MediumBlue;
            var startColour = Color.LightSteelBlue;

            using var brush = new LinearGradientBrush(destRect, startColour, endColour, LinearGradientMode.Vertical);
            graphics.FillRectangle(brush, usedRect);
        }
    }

    protected override void OnPageStateChanged_(CmnClient.SetupPageState_t oldPageState)
    {
        base.OnPageStateChanged_(oldPageState);

        // m_valuesLoaded makes this run only on the first transition to loaded.
        if (PageState == CmnClient.SetupPageState_t.loaded && !m_valuesLoaded)
        {
            m_valuesLoaded = true;

            UpdateEstimates_();
        }
    }

    private unsafe void Construct_()
    {
        // The singleton handle is filled in by get_Instance and disposed right after the event is
        // attached.
        ClientSystemHandle clientSystem = default;
        ClientSystemVC.get_Instance(ref clientSystem);

        try
        {
            clientSystem.op_MemberSelection().NewServerList += OnNewServerList_;
        }
        finally
        {
            clientSystem.Dispose();
        }
    }

    private void OnDevicePanelPaint_(object? sender, PaintEventArgs e)
    {
        var graphics = e.Graphics;

        graphics.Clear(SystemColors.Window);

        var availableSize = m_pDevicePanel!.ClientSize;

        var controlBounds = new Rectangle(0, 0, availableSize.Width - 1, availableSize.Height - 1);

        graphics.DrawRectangle(SystemPens.ControlDark, controlBounds);

        m_pHeaderRenderer!.Draw(graphics);

        availableSize = m_pDevicePanel.ClientSize;
        // The separator line sits one stats-section height above the panel bottom, and the stats
        // labels are drawn in the area below it.
        var statsPos = availableSize.Height - Constants_Bandwidth.s_ui32StatsSectionHeight;
        availableSize = m_pDevicePanel.ClientSize;
        graphics.DrawLine(SystemPens.ControlDark, 0, statsPos, availableSize.Width - 1, statsPos);
        m_pFullDataRateLabel!.Draw(graphics);
        m_pHalfDataRateLabel!.Draw(graphics);
        m_pQuarterDataRateLabel!.Draw(graphics);
        m_pLowQualityDataRateLabel!.Draw(graphics);
        m_pDutyRateLabel!.Draw(graphics);
    }

    /// <summary>
    /// Builds a square swatch from an ARGB int with a dark border. The border is drawn at size - 1
    /// so it stays inside the bitmap. The caller owns the returned bitmap.
    /// </summary>
    private Bitmap CreateLegendBox_(int colour)
    {
        var bmpSize = Constants_Bandwidth.s_i32LegendBoxWidthHeight;
        var bmp = new Bitmap(bmpSize, bmpSize);
        var graphics = Graphics.FromImage(bmp);

        var highlight = Color.FromArgb(colour);
        graphics.Clear(highlight);

        var ui32Offset = bmpSize - 1;
        graphics.DrawRectangle(SystemPens.ControlDarkDark, 0, 0, ui32Offset, ui32Offset);

        graphics.Dispose();

        return bmp;
    }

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
                        m_pNativeImpl.Dispose();
                    }
                    finally
                    {
                        m_volumeUsagePostLabel.Dispose();
                        m_volumeUsagePreLabel.Dispose();
                        m_pVC.Dispose();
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
