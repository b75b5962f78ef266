/*
 * Each instance is one device row on the bandwidth setup page, showing a link toggle, an aging
 * split bar and a retention box, all laid out in shared column positions that the static
 * constructor computes once. GetAgingSettings and SetAgingSettings copy values between an
 * AgingSettings_t and these controls, and m_aging type bits decide which aging fields apply. While
 * SetAgingSettings writes to the controls, m_bSettingValue makes the change handlers skip their
 * work. When the user edits instead, the handlers recompute the amortized data rate and raise
 * ValuesChanged. Disposal frees the child controls first, then the base control, then the native
 * handle.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;

using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;

using GuiClr.Client.Controls;

using GuiClr.ControlTemplates;

using NativeHandles;

#endregion

namespace GuiClr.Client.SetupWindows;

internal partial class BandwidthSetupDevice : Control, IComparable<BandwidthSetupDevice>
{
    /// <summary>
    /// Column widths and starts are shared by every row so that all rows line up. They are filled
    /// in by the static constructor.
    /// </summary>
    public static int s_nameColumnWidth;
    public static int s_agingColumnWidth;
    public static int s_totalColumnWidth;
    public static int s_retentionColumnWidth;
    public static int s_statsColumnWidth;

    public static int s_nameColumnStart = 0;
    public static int s_agingColumnStart;
    public static int s_totalColumnStart;
    public static int s_retentionColumnStart;
    public static int s_statsColumnStart;

    public static int s_controlWidth;
    public static int s_controlHeight;

    private FlatButton? m_pLinkButton;
    private BandwidthSplitBarHost? m_pAgingBar;
    private UInt32MappedValueComboBox? m_pRetentionComboBox;
    private BoolInfoItemHolder m_pParamsLinkedHolder;
    private FloatInfoItemHolder? m_pActualFrameRate;
    private U32InfoItemHolder? m_pActualPrimaryDataRate;
    private U32InfoItemHolder? m_pActualSecondaryDataRate;
    private DoubleArrayInfoItemHolder m_pAgingTierTargetsHolder;
    private U32InfoItemHolder m_pRetentionHolder;
    private string? m_pDeviceName;
    private string? m_pTotalRecordingString;
    private string? m_pFrameRateString;
    private string? m_pDataRateString;

    private Bitmap? m_pLinkBmp;
    /// <summary>
    /// Toggled by the link button. It decides whether the link bitmap is drawn and is exposed
    /// through Linked.
    /// </summary>
    private bool m_bLinked;
    private bool m_bFirstDevice;
    private bool m_bLastDevice;
    /// <summary>
    /// True only while SetAgingSettings is writing to the controls, so the change handlers neither
    /// recompute nor raise ValuesChanged during that time.
    /// </summary>
    private bool m_bSettingValue;

    /// <summary>
    /// Bit flags choosing which aging model this device uses. The halfQuarterFrameRate bit takes
    /// priority over lowQuality wherever both are tested.
    /// </summary>
    private AgingType_t m_agingType;

    private ulong m_primaryDataRate;
    private ulong m_secondaryDataRate;
    private ulong m_amortizedDataRate;

    private int m_storageTime;
    private readonly NativeBandwidthSetupDeviceHandle m_pNativeImpl;

    public ISetupPageControl LinkedParamsControl => m_pParamsLinkedHolder;
    public ISetupPageControl AgingControl => m_pAgingTierTargetsHolder;
    public ISetupPageControl RetentionControl => m_pRetentionHolder;

    public ISetupPageControl ActualFrameRateControl => m_pActualFrameRate;
    public ISetupPageControl ActualPrimaryDataRateControl => m_pActualPrimaryDataRate;
    public ISetupPageControl ActualSecondaryDataRateControl => m_pActualSecondaryDataRate;

    public bool Linked => m_bLinked;

    public event BandwidthSetupDeviceHandler? LinkedChanged;

    public event BandwidthSetupDeviceHandler? ValuesChanged;

    public void GetAgingSettings(ref AgingSettings_t settings)
    {
        // Fields already flagged in setTypes are left as they are, so values written by an earlier
        // caller into the same settings are kept.
        if ((settings.setTypes & AgingType_t.retention) != AgingType_t.retention)
        {
            settings.retention = Retention;
            settings.setTypes |= AgingType_t.retention;
        }

        var setTypes = settings.setTypes;

        // Because this is an else-if chain, at most one aging model is written per call, and
        // lowQuality is tried only when the half/quarter branch does not apply.
        if ((setTypes & AgingType_t.halfQuarterFrameRate) != AgingType_t.halfQuarterFrameRate
            && (m_agingType & AgingType_t.halfQuarterFrameRate) == AgingType_t.halfQuarterFrameRate)
        {
            settings.fullFrameRate = m_pAgingBar!.HighQualityValue;
            settings.halfFrameRate = m_pAgingBar.MidQualityValue;
            settings.setTypes |= AgingType_t.halfQuarterFrameRate;
        }
        else if ((setTypes & AgingType_t.lowQuality) != AgingType_t.lowQuality
                 && (m_agingType & AgingType_t.lowQuality) == AgingType_t.lowQuality)
        {
            settings.highQuality = m_pAgingBar!.HighQualityValue;
            settings.setTypes |= AgingType_t.lowQuality;
        }
    }

    public void SetAgingSettings(ref AgingSettings_t settings)
    {
        // Suppresses the combo box and aging bar handlers while the values below are written
        // programmatically.
        m_bSettingValue = true;

        var bChanged = false;

        if ((settings.setTypes & AgingType_t.retention) == AgingType_t.retention)
        {
            var retention = settings.retention;
            if (Retention != retention)
            {
                bChanged = true;

                // A retention of 0 is selected through the mapped item. Any other value clears the
                // selection and is typed as text, so the Retention getter later reads it back
                // through its parse path.
                if (retention == 0)
                {
                    m_pRetentionComboBox!.SelectedMappedValue = 0;
                }
                else
                {
                    m_pRetentionComboBox!.SelectedIndex = -1;
                    m_pRetentionComboBox.Text = settings.retention.ToString();
                }
            }
        }

        var setTypes = settings.setTypes;

        if ((setTypes & AgingType_t.halfQuarterFrameRate) == AgingType_t.halfQuarterFrameRate
            && (m_agingType & AgingType_t.halfQuarterFrameRate) == AgingType_t.halfQuarterFrameRate)
        {
            if (m_pAgingBar!.HighQualityValue != settings.fullFrameRate
                || m_pAgingBar.MidQualityValue != settings.halfFrameRate)
            {
                m_pAgingBar.HighQualityValue = settings.fullFrameRate;
                m_pAgingBar.MidQualityValue = settings.halfFrameRate;
                bChanged = true;
            }
        }
        else if ((setTypes & AgingType_t.lowQuality) == AgingType_t.lowQuality
                 && (m_agingType & AgingType_t.lowQuality) == AgingType_t.lowQuality)
        {
            var highQuality = settings.highQuality;
            if (m_pAgingBar!.HighQualityValue != highQuality)
            {
                m_pAgingBar.HighQualityValue = highQuality;
                bChanged = true;
            }
        }

        // The flag is cleared before recalculating. This method raises no ValuesChanged itself;
        // only user edits do.
        m_bSettingValue = false;

        if (bChanged)
        {
            RecalcAmortizedDataRate_();
        }
    }

    public ushort Retention 
    {
        // A selected list item gives its mapped value. Otherwise the typed text is parsed, and
        // text that fails to parse as a ushort reads as 0.
        get
        {
            if (m_pRetentionComboBox!.SelectedIndex >= 0)
            {
                return (ushort)m_pRetentionComboBox.SelectedMappedValue;
            }

            try
            {
                return ushort.Parse(m_pRetentionComboBox.Text);
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }

    public bool FirstDevice
    {
        set
        {
            if (m_bFirstDevice != value)
            {
                m_bFirstDevice = value;
                Invalidate();
            }
        } 
    }

    public bool LastDevice
    {
        set
        {
            if (m_bLastDevice != value)
            {
                m_bLastDevice = value;
                Invalidate();
            }
        } 
    }

    public ulong AmortizedDataRate => m_amortizedDataRate;

    public int StorageTime
    {
        set
        {
            m_storageTime = value;
            // The new storage time is pushed straight into the aging labels.
            UpdateAgingLabels_();
        }
    }

    protected override void OnBackColorChanged(EventArgs e)
    {
        base.OnBackColorChanged(e);

        Invalidate();
    }

    /// <summary>
    /// Disposes each child control that exists and nulls its field, so a second call finds nothing
    /// left to dispose.
    /// </summary>
    private void Destruct_()
    {
        if (m_pLinkButton is not null)
        {
            m_pLinkButton.Dispose();
        }
        m_pLinkButton = null;

        if (m_pAgingBar is not null)
        {
            m_pAgingBar.Dispose();
        }
        m_pAgingBar = null;

        if (m_pRetentionComboBox is not null)
        {
            m_pRetentionComboBox.Dispose();
        }
        m_pRetentionComboBox = null;

        if (m_pActualFrameRate is not null)
        {
            m_pActualFrameRate.Dispose();
        }
        m_pActualFrameRate = null;

        if (m_pActualPrimaryDataRate is not null)
        {
            m_pActualPrimaryDataRate.Dispose();
        }
        m_pActualPrimaryDataRate = null;

        if (m_pActualSecondaryDataRate is not null)
        {
            m_pActualSecondaryDataRate.Dispose();
        }
        m_pActualSecondaryDataRate = null;
    }

    private void OnAgingControlChanged_(object? sender, EventArgs e)
    {
        if (m_bSettingValue)
            return;

        RecalcAmortizedDataRate_();

        ValuesChanged?.Invoke(this, true);
    }
    
    /// <summary>
    /// Fills the button with the window colour, or with a 35% highlight mix while hot, and draws a
    /// dark border. The link bitmap is added only when linked. It is centred: a 24-pixel button
    /// with a 16-pixel bitmap draws it at offset 4.
    /// </summary>
    private void OnLinkButtonPaint_(Graphics pGraphics, ref Size size, bool bHot, bool bPressed, ref Color foreColor, ref Color backColor)
    {
        SolidBrush? pBkgBrush = null;

        try
        {
            var bkgRect = new Rectangle(0, 0, size.Width - 1, size.Height - 1);

            var bkgColour = SystemColors.Window;
            if (bHot)
            {
                var highlight = SystemColors.Highlight;
                var window = SystemColors.Window;
                bkgColour = ColourHelper.MixColours(ref window, ref highlight, 0.35);
            }

            pBkgBrush = new SolidBrush(bkgColour);

            pGraphics.FillRectangle(pBkgBrush, bkgRect);

            pGraphics.DrawRectangle(SystemPens.ControlDarkDark, bkgRect);

            if (!m_bLinked || m_pLinkBmp is null)
                return;

            var bmpSize = new Rectangle(0, 0, m_pLinkBmp.Width, m_pLinkBmp.Height);
            var destSize = new Rectangle((size.Width - m_pLinkBmp.Width) / 2, (size.Height - m_pLinkBmp.Height)/2, m_pLinkBmp.Width, m_pLinkBmp.Height);

            pGraphics.DrawImage(m_pLinkBmp, destSize, bmpSize, GraphicsUnit.Pixel);
        }
        finally
        {
            // The brush is disposed even when the method returns early because the device is not
            // linked.
            pBkgBrush?.Dispose();
        }
    }

    private void OnLinkButtonClick_(object? sender, EventArgs e)
    {
        // Flipping the state repaints both the button and the row, then notifies listeners such as
        // the owning page.
        m_bLinked = !m_bLinked;
        m_pLinkButton!.Invalidate();
        Invalidate();

        LinkedChanged?.Invoke(this, true);
    }

    private void OnRetentionValidated_(object? sender, EventArgs e)
    {
        // Only typed text is checked. A value above 999 becomes "999" and 0 becomes "1". Text that
        // does not parse as a uint, including negative numbers, selects mapped value 0 instead.
        if (m_pRetentionComboBox!.SelectedIndex < 0)
        {
            try
            {
                var retention = uint.Parse(m_pRetentionComboBox.Text);

                if (retention > 999)
                {
                    m_pRetentionComboBox.Text = "999";
                }

                if (retention < 1)
                {
                    m_pRetentionComboBox.Text = "1";
                }
            }
            catch (Exception)
            {
                m_pRetentionComboBox.SelectedMappedValue = 0;
            }
        }

        if (m_bSettingValue)
            return;

        RecalcAmortizedDataRate_();

        ValuesChanged?.Invoke(this, true);
    }

    private void OnRetentionIndexChanged_(object? sender, EventArgs e)
    {
        if (m_bSettingValue)
            return;

        RecalcAmortizedDataRate_();

        ValuesChanged?.Invoke(this, true);
    }

    private void RecalcAmortizedDataRate_()
    {
        // Nothing is computed until the primary data rate, the aging tier targets and the
        // retention have all been received. In that case the previous amortized rate is kept.
        if (!m_pActualPrimaryDataRate!.ItemReceived || !m_pAgingTierTargetsHolder.ItemReceived || !m_pRetentionHolder.ItemReceived)
            return;

        var agingType = m_agingType;
        var lowQualityMask = agingType & AgingType_t.lowQuality;

        // The low-quality model also needs the secondary data rate. Without it the rate is left
        // unchanged.
        if (lowQualityMask != AgingType_t.lowQuality || m_pActualSecondaryDataRate!.ItemReceived)
        {
            if ((agingType & AgingType_t.halfQuarterFrameRate) == AgingType_t.halfQuarterFrameRate)
            {
                var fullFrameRate = m_pAgingBar!.HighQualityValue;
                // MidQualityValue is a cumulative boundary, so subtracting the full share leaves
                // the half-rate share.
                var halfFrameRate = m_pAgingBar.MidQualityValue - fullFrameRate;
                double primaryDataRate = m_primaryDataRate;
                
                // The full share costs the primary rate, the half share costs half of it, and the
                // remainder costs a quarter. Example: primary 1000, High 0.5, Mid 0.75 gives 125 +
                // 500 + 62.5 = 687.5, which the cast truncates to 687.
                m_amortizedDataRate = (ulong)(primaryDataRate * halfFrameRate * 0.5 +
                                                 primaryDataRate * fullFrameRate +
                                                 (1 - halfFrameRate - fullFrameRate) * primaryDataRate * 0.25);
            }
            else
            {
                if (lowQualityMask == AgingType_t.lowQuality)
                {
                    var fullFrameRate = m_pAgingBar!.HighQualityValue;
                    // The primary rate is weighted by the high-quality share, while the secondary
                    // stream is counted in full.
                    m_amortizedDataRate = (ulong)(m_primaryDataRate * fullFrameRate + m_secondaryDataRate);
                }
                else
                {
                    // With neither model's bit set, both streams are counted at their full rate.
                    m_amortizedDataRate = (m_secondaryDataRate + m_primaryDataRate);
                }
            }
        }
    }

    private unsafe BandwidthSetupDeviceNativeImpl* NativeImpl => m_pNativeImpl.GetRef();

    /// <summary>
    /// Children are freed first. The native handle is released in nested finally blocks, so it is
    /// freed even if an earlier step throws.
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
                    m_pNativeImpl.Dispose();
                }
            }
        }
        else
        {
            base.Dispose(false);
        }
    }

    /// <summary>
    /// Each column starts where the previous one ends. If ScaleX returned its argument unchanged,
    /// the starts would be 0, 205, 440, 565 and 690, and the total width would be 810.
    /// </summary>
    static BandwidthSetupDevice()
    {
        s_nameColumnWidth = GuiClr.Layout.ScaleX(205);
        s_agingColumnWidth = GuiClr.Layout.ScaleX(235);
        s_totalColumnWidth = GuiClr.Layout.ScaleX(125);
        s_retentionColumnWidth = GuiClr.Layout.ScaleX(125);
        s_statsColumnWidth = GuiClr.Layout.ScaleX(120);

        s_agingColumnStart = s_nameColumnWidth;
        s_totalColumnStart = s_agingColumnStart + s_agingColumnWidth;
        s_retentionColumnStart = s_totalColumnStart + s_totalColumnWidth;
        s_statsColumnStart = s_retentionColumnStart + s_retentionColumnWidth;

        s_controlWidth = s_statsColumnStart + s_statsColumnWidth;
        s_controlHeight = GuiClr.Layout.ScaleY(35);
    }
}
