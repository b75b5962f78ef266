/*
 * Exposes a camera's light levels and IR-cut state from image metadata as bindable properties with
 * display text. The constructor subscribes to the panel's MetadataChanged event and applies the
 * initial metadata through the same handler, so both paths update the same fields. The text
 * properties are computed on read and get explicit change notifications when their inputs change.
 * Whether a non-current light level is shown depends on the LightLevel flag of the image-panel
 * overlay settings. Dispose detaches from the panel.
 */
using System;

namespace GuiClr.ImagePanel
{
    public class VideoMetadataProperties : GuiClr.ProxyBase
    {
        /// <summary>
        /// A null panel is allowed: the initial metadata is still applied, but no later updates
        /// arrive.
        /// </summary>
        public VideoMetadataProperties(GuiClr.App.IMetadata metadata, ImagePanel panel)
        {
            m_panel = panel;
            if (m_panel != null) { m_panel.MetadataChanged += MetadataChanged_; }
            MetadataChanged_(metadata);
        }

        private void MetadataChanged_(GuiClr.App.IMetadata metadata)
        {
            SetValue_(ref m_metadata, metadata, "Metadata");
            // Null metadata is stored, but the previously shown values are kept.
            if (m_metadata == null) return;

            // An absent value leaves the earlier reading in place rather than clearing it; for
            // example, metadata without NightLightLevel keeps the last night level and its current
            // flag.
            if (m_metadata.DayLightLevel.HasValue)
            {
                DayLightLevel = m_metadata.DayLightLevel.Value;
                IsDayLightLevelCurrent = m_metadata.IsDayLightLevelCurrent;
                // DayLightLevelText is computed, so its change is raised by name after both of its
                // inputs are set.
                RaisePropertyChanged_("DayLightLevelText");
            }
            if (m_metadata.NightLightLevel.HasValue)
            {
                NightLightLevel = m_metadata.NightLightLevel.Value;
                IsNightLightLevelCurrent = m_metadata.IsNightLightLevelCurrent;
                RaisePropertyChanged_("NightLightLevelText");
            }
            if (m_metadata.IrCutFilterState.HasValue)
            {
                DayNightModeState = m_metadata.IrCutFilterState.Value;
            }
        }

        /// <summary>
        /// Read from the global settings on every access; nothing here raises a change notification
        /// when that setting changes.
        /// </summary>
        public bool ShowDayNightState
        {
            get
            {
                return GuiClr.App.GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(GuiClr.App.ImageOverlayTypes.LightLevel);
            }
        }

        public float? DayLightLevel
        {
            get { return m_dayLightLevel; }
            set { SetValue_(ref m_dayLightLevel, value, () => DayLightLevel); }
        }

        public float? NightLightLevel
        {
            get { return m_nightLightLevel; }
            set { SetValue_(ref m_nightLightLevel, value, () => NightLightLevel); }
        }

        public bool IsDayLightLevelCurrent
        {
            get { return m_dayLightLevelIsCurrent; }
            set { SetValue_(ref m_dayLightLevelIsCurrent, value, () => IsDayLightLevelCurrent); }
        }

        public bool IsNightLightLevelCurrent
        {
            get { return m_nightLightLevelIsCurrent; }
            set { SetValue_(ref m_nightLightLevelIsCurrent, value, () => IsNightLightLevelCurrent); }
        }

        public string DayLightLevelText
        {
            get
            {
                // There are three outcomes: no level gives the not-applicable text, a current
                // level is always shown, and a non-current level is shown only while the
                // LightLevel overlay flag is set.
                if (!m_dayLightLevel.HasValue)
                {
                    return EagleClr.Localization.GetString("ImageAcquisitionLightLevelNotApplicableText");
                }
                else
                {
                    if (m_dayLightLevelIsCurrent)
                    {
                        // The format keeps an explicit sign, and the result is combined with the
                        // localized template through the % operator. For example, 1.5 gives
                        // "+1.50" and 0 gives "+0.00", while -0.25 gives "-.25" because the
                        // negative section drops the leading zero.
                        return EagleClr.Localization.GetString("ImageAcquisitionDayNightThresholdLightLevelText")
                        % String.Format("{0:+0.00;-#.00}", m_dayLightLevel.Value);
                    }
                    else
                    {
                        if (GuiClr.App.GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(GuiClr.App.ImageOverlayTypes.LightLevel))
                        {
                            return EagleClr.Localization.GetString("ImageAcquisitionDayNightThresholdLightLevelText")
                            % String.Format("{0:+0.00;-#.00}", m_dayLightLevel.Value);

                        }
                        else
                        {
                            return EagleClr.Localization.GetString("ImageAcquisitionLightLevelNotApplicableText");
                        }
                    }
                }
            }
        }

        public string NightLightLevelText
        {
            get
            {
                // Follows the same rules as DayLightLevelText, but uses the night-to-day template.
                if (!m_nightLightLevel.HasValue)
                {
                    return EagleClr.Localization.GetString("ImageAcquisitionLightLevelNotApplicableText");
                }
                else
                {
                    if (m_nightLightLevelIsCurrent)
                    {
                        return EagleClr.Localization.GetString("ImageAcquisitionNightDayThresholdLightLevelText")
                        % String.Format("{0:+0.00;-#.00}", m_nightLightLevel.Value);
                    }
                    else
                    {
                        if (GuiClr.App.GuiManager.Instance.ClientSettingsManager.ImagePanelOverlays.HasFlag(GuiClr.App.ImageOverlayTypes.LightLevel))
                        {
                            return EagleClr.Localization.GetString("ImageAcquisitionNightDayThresholdLightLevelText")
                            % String.Format("{0:+0.00;-#.00}", m_nightLightLevel.Value);
                        }
                        else
                        {
                            return EagleClr.Localization.GetString("ImageAcquisitionLightLevelNotApplicableText");
                        }
                    }
                }
            }
        }

        public string DayNightModeStateText
        {
            get
            {
                // The labels are fixed English strings and are not looked up through Localization.
                switch (m_dayNightState)
                {
                    case GuiClr.App.IrCutState.DayIdle:
                        return "Day Idle";

                    case GuiClr.App.IrCutState.DayToNightWait:
                        return "Day-to-Night Wait";

                    case GuiClr.App.IrCutState.NightIdle:
                        return "Night Idle";

                    case GuiClr.App.IrCutState.NightIrCal:
                        return "Night IR Cal";

                    case GuiClr.App.IrCutState.NextLongExporsureWait:
                        return "Next Long Exposure Wait";

                    case GuiClr.App.IrCutState.LongExporsure:
                        return "Long Exposure";

                    case GuiClr.App.IrCutState.PreviousLongExposureWait:
                        return "Previous Long Exposure Wait";

                    case GuiClr.App.IrCutState.NightIrOn:
                        return "Night IR On";

                    case GuiClr.App.IrCutState.NightToDayWait:
                        return "Night-to-Day Wait";

                    case GuiClr.App.IrCutState.NightVisibilityCheck:
                        return "Night Visbility Check";

                    case GuiClr.App.IrCutState.Unknown:
                        return "Unknown State";

                    // Should never be the case.
                    default:
                        return "Unknown";
                }
            }
        }

        public GuiClr.App.IrCutState DayNightModeState
        {
            get { return m_dayNightState; }
            // The computed text's notification is raised on every set, after SetValue_.
            set { SetValue_(ref m_dayNightState, value, () => DayNightModeState); RaisePropertyChanged_("DayNightModeStateText"); }
        }

        /// <summary>
        /// Only unsubscribes from the panel; the panel reference and the stored values are kept.
        /// </summary>
        public void Dispose()
        {
            if(m_panel != null)
            {
                m_panel.MetadataChanged -= MetadataChanged_;
            }
        }

        private GuiClr.App.IMetadata m_metadata;
        private float? m_dayLightLevel = null;
        private bool m_dayLightLevelIsCurrent = false;
        private float? m_nightLightLevel = null;
        private bool m_nightLightLevelIsCurrent = false;
        /// <summary>
        /// Starts as Unknown, so DayNightModeStateText reads "Unknown State" until metadata
        /// supplies an IR-cut state.
        /// </summary>
        private GuiClr.App.IrCutState m_dayNightState = GuiClr.App.IrCutState.Unknown;
        private GuiClr.ImagePanel.ImagePanel m_panel;
    }
}
