namespace GuiClr.Client.SetupWindows;

internal partial class BandwidthSetupDevice
{
    /// <summary>
    /// The aging bar's three labels give the share of the storage time that each tier covers:
    /// full quality up to the high gripper, half/quarter frame rate up to the mid gripper, the
    /// rest at low quality.
    /// </summary>
    private void UpdateAgingLabels_()
    {
        if (m_pAgingBar == null)
            return;

        double high = m_pAgingBar.HighQualityValue;
        double mid = m_pAgingBar.MidQualityValue;
        m_pAgingBar.SetLabels(
            string.Format("{0:f0}", high * m_storageTime),
            string.Format("{0:f0}", (mid - high) * m_storageTime),
            string.Format("{0:f0}", (1 - mid) * m_storageTime));
    }
}
