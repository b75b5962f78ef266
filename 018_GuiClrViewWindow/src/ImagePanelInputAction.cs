/*
 * Keyboard and joystick PTZ actions for the image panel. Each class sets its key shortcut or
 * action type in its constructor. In Execute, each class checks the camera's PtzCaps flags before
 * sending a command through GuiManager.Instance.DeviceCmdManager. Actions that need a number (aux,
 * preset, pattern or tour) store the EntityInfoPtz in m_eip and open an InputPopupForm whose width
 * comes from the device's largest index. Their work finishes in the form's InputResult handler,
 * which parses the text as a byte, checks its bounds and sends the command. The generic joystick
 * action opens no popup and takes the index from the action type's position within its enum range.
 */
using System;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.Base.Forms;
using GuiClr.Res;

namespace GuiClr.ViewWindow
{
    #region Stop Continuous Focus

    /// <summary>
    /// Stops a continuous focus move when Insert or Delete is released. Insert maps to the far-stop
    /// action type and Delete to the near-stop one.
    /// </summary>
    internal class ImagePanelPtzStopContinuousFocusAction : ImagePanelPtzAction
    {
        #region Life Cycle

        public ImagePanelPtzStopContinuousFocusAction(Key key)
        {
            // Bound to key-up, so the stop is sent when the focus key is let go.
            KeyShortcut = new Shortcut(key, KeyEventType.KeyUp);

            if (key == Key.Insert)
            {
                ActionType = InputActionType.InputPTZ_JogWheelFocusFarStop;
            }
            else if (key == Key.Delete)
            {
                ActionType = InputActionType.InputPTZ_JogWheelFocusNearStop;
            }
        }

        #endregion

        #region Public Interface

        public override void Execute(EntityInfoPtz eip)
        {
            // Devices without ContinuousFocus get no command.
            if (eip.Capabilities.HasFlag(PtzCaps.ContinuousFocus))
            {
                GuiManager.Instance.DeviceCmdManager.StopContinuousFocus(eip.Id);
            }
        }

        #endregion
    }

    #endregion

    #region Start/Stop Aux

    /// <summary>
    /// Asks the user for an aux number and starts or stops that aux output. The key picks the
    /// command: W starts and any other key stops. The action type passed in picks the popup title
    /// in Execute.
    /// </summary>
    internal class ImagePanelPtzStartStopAuxAction : ImagePanelPtzAction
    {
        #region Types

        private enum AuxAction
        {
            Start,
            Stop
        }

        #endregion

        #region Life Cycle

        public ImagePanelPtzStartStopAuxAction(Key key, InputActionType actionType)
        {
            KeyShortcut = new Shortcut(key, KeyEventType.KeyUp);

            if (key == Key.W)
            {
                m_auxAction = AuxAction.Start;
                ActionType = actionType;
            }
            else
            {
                m_auxAction = AuxAction.Stop;
                ActionType = actionType;
            }
        }

        #endregion

        #region Public Interface

        public override void Execute(EntityInfoPtz eip)
        {
            if (!eip.Capabilities.HasFlag(PtzCaps.Aux))
            {
                return;
            }

            // Kept for the popup callback, which runs later and reads AuxMax and Id from it.
            m_eip = eip;

            switch (ActionType)
            {
                case InputActionType.InputPTZ_StartAux:
                    CreateInputPopUp(Localization.GetString("StartAuxTitle"));
                    break;
                case InputActionType.InputPTZ_StopAux:
                    CreateInputPopUp(Localization.GetString("StopAuxTitle"));
                    break;
            }
        }

        #endregion

        #region Helpers

        private void CreateInputPopUp(string title)
        {
            // The field width is the digit count of AuxMax. For example, AuxMax 8 gives (int)0.90
            // + 1 = 1 digit, and AuxMax 16 gives (int)1.20 + 1 = 2 digits.
            m_form = new InputPopupForm((int)Math.Log10(m_eip.AuxMax) + 1);
            m_form.InputResult += OnPtzStartStopAuxInputResult_;
            m_form.Title = title;
            m_form.Image = ResourceLoader.GetBitmap(nameof(Bitmaps.TaskArrow));
            m_form.FadeIn();
        }

        /// <summary>
        /// Returns true when the popup is cancelled or the command has been sent. Returns false,
        /// with form.Error set, when the text is rejected.
        /// </summary>
        private bool OnPtzStartStopAuxInputResult_(InputPopupForm form, InputResult_t result, string input)
        {
            // Any result other than OK drops the form reference and sends nothing.
            if (result != InputResult_t.InputResult_OK)
            {
                m_form = null;
                return true;
            }

            // byte.TryParse rejects empty text, non-digits and values above 255; the error message
            // shows AuxMax as the bound.
            if (!byte.TryParse(input, out var auxId))
            {
                if (m_auxAction == AuxAction.Start)
                {
                    form.Error = Localization.GetString("StartAuxEmptyError") % m_eip.AuxMax;
                }
                else
                {
                    form.Error = Localization.GetString("StopAuxEmptyError") % m_eip.AuxMax;
                }

                return false;
            }

            // Numbers from 0 up to and including AuxMax pass this check.
            if (auxId > m_eip.AuxMax)
            {
                if (m_auxAction == AuxAction.Start)
                {
                    form.Error = Localization.GetString("StartAuxNoAuxError") % auxId;
                }
                else
                {
                    form.Error = Localization.GetString("StopAuxNoAuxError") % auxId;
                }

                return false;
            }

            if (m_auxAction == AuxAction.Start)
            {
                GuiManager.Instance.DeviceCmdManager.StartPTZAux(m_eip.Id, auxId);
            }
            else
            {
                GuiManager.Instance.DeviceCmdManager.StopPTZAux(m_eip.Id, auxId);
            }

            return true;
        }
        
        #endregion

        #region Members

        /// <summary>
        /// Fixed at construction from the key; it selects both the error texts and whether Start or
        /// Stop is sent.
        /// </summary>
        private readonly AuxAction m_auxAction;
        private EntityInfoPtz m_eip;
        private InputPopupForm m_form;

        #endregion
    }

    #endregion

    #region Go To Preset

    /// <summary>
    /// Asks for a preset number and sends the camera to that preset.
    /// </summary>
    internal class ImagePanelPtzGoToPreset : ImagePanelPtzAction
    {
        #region Life Cycle

        public ImagePanelPtzGoToPreset(Key key, InputActionType actionType)
        {
            KeyShortcut = new Shortcut(key, KeyEventType.KeyUp);

            ActionType = actionType;
        }

        #endregion

        #region Public Interface

        public override void Execute(EntityInfoPtz eip)
        {
            if (!eip.Capabilities.HasFlag(PtzCaps.Preset))
            {
                return;
            }

            // Kept for the popup callback, which sends the command to this device's Id.
            m_eip = eip;

            // The bound is never below 100, even when the device reports fewer presets. For
            // example, PresetMax 16 gives 100, and PresetMax 200 gives 200.
            m_currMaxPresetNum = Math.Max(mk_globalMaxNumPresets, eip.PresetMax);

            // As with the aux and pattern popups, 1 is added here, so a bound of 100 gives a
            // 3-digit field.
            m_form = new InputPopupForm((int)Math.Log10(m_currMaxPresetNum) + 1)
            {
                Title = Localization.GetString("GoToPresetTitle"),
                Image = ResourceLoader.GetBitmap(nameof(Bitmaps.TaskArrow))
            };

            m_form.InputResult += OnPtzGoToPresetInputResult_;

            m_form.FadeIn();
        }

        private bool OnPtzGoToPresetInputResult_(InputPopupForm form, InputResult_t result, string input)
        {
            if (result != InputResult_t.InputResult_OK)
            {
                m_form = null;
                return true;
            }

            // Text that is not a byte (empty, non-numeric or above 255) fails here.
            if (!byte.TryParse(input, out var presetNum))
            {
                form.Error = Localization.GetString("GoToPresetEmptyError") % (m_currMaxPresetNum - 1);
                return false;
            }

            // Accepts 0 up to m_currMaxPresetNum inclusive, so with a bound of 100 an input of 101
            // is rejected.
            if (presetNum > m_currMaxPresetNum)
            {
                form.Error = Localization.GetString("GoToPresetNoPresetError") % presetNum;
                return false;
            }
        
            GuiManager.Instance.DeviceCmdManager.GotoPTZPreset(m_eip.Id, presetNum);
            return true;
        }

        #endregion

        #region Members

        /// <summary>
        /// Lower limit for both the accepted preset range and the field width.
        /// </summary>
        private const int mk_globalMaxNumPresets = 100;
        private EntityInfoPtz m_eip;
        private InputPopupForm m_form;
        private int m_currMaxPresetNum;

        #endregion
    }

    #endregion

    #region Run Pattern/Tours

    /// <summary>
    /// Runs a pattern when the device supports patterns, otherwise a tour. The action type is
    /// stored, but Execute chooses by capabilities alone.
    /// </summary>
    internal class ImagePanelPtzRunPatternTours : ImagePanelPtzAction
    {
        #region Life Cycle
        
        public ImagePanelPtzRunPatternTours(InputActionType actionType)
        {
            ActionType = actionType;
        }

        #endregion

        #region Public Interface

        public override void Execute(EntityInfoPtz eip)
        {
            // Stored before the capability checks, so it is set even when neither Pattern nor Tour
            // is supported and no popup opens.
            m_eip = eip;
            if (eip.Capabilities.HasFlag(PtzCaps.Pattern))
            {
                CreateInputPopUp(Localization.GetString("RunPattern"));
            }
            else if (eip.Capabilities.HasFlag(PtzCaps.Tour))
            {
                CreateInputPopUp(Localization.GetString("RunTour"));
            }
        }

        #endregion

        private void CreateInputPopUp(string title)
        {
            // The input width is sized from PatternMax when a pattern is run, else the tour MaxIndex.
            var maxNumber = m_eip.Capabilities.HasFlag(PtzCaps.Pattern)
                ? (double)m_eip.PatternMax
                : (double)m_eip.TourConstraints.MaxIndex;
            m_form = new InputPopupForm((int)Math.Log10(maxNumber) + 1);
            m_form.InputResult += OnPtzGoToPresetTourInputResult_;
            m_form.Title = title;
            m_form.Image = ResourceLoader.GetBitmap(nameof(Bitmaps.TaskArrow));
            m_form.FadeIn();
        }

        #region Helpers

        /// <summary>
        /// Validation differs by mode. A pattern number only has to be at most PatternMax, while a
        /// tour number must be a key of m_eip.Tours.
        /// </summary>
        private bool OnPtzGoToPresetTourInputResult_(InputPopupForm form, InputResult_t result, string input)
        {
            if (result != InputResult_t.InputResult_OK)
            {
                m_form = null;
                return true;
            }

            if (!byte.TryParse(input, out var number))
            {
                if (m_eip.Capabilities.HasFlag(PtzCaps.Pattern))
                {
                    form.Error = Localization.GetString("RunPatternEmptyError") % m_eip.PatternMax;
                }
                else
                {
                    form.Error = Localization.GetString("RunTourEmptyError") % m_eip.TourConstraints.MaxIndex;
                }

                return false;
            }
            
            // Capabilities are checked again here rather than remembered from Execute, so pattern
            // mode wins whenever both flags are set.
            if (m_eip.Capabilities.HasFlag(PtzCaps.Pattern))
            {
                if (number > m_eip.PatternMax)
                {
                    form.Error = Localization.GetString("RunPatternNoPatternError") % number;
                    return false;
                }

                GuiManager.Instance.DeviceCmdManager.RunPTZPattern(m_eip.Id, number);
            }
            else
            {
                if (!m_eip.Tours.ContainsKey(number))
                {
                    form.Error = Localization.GetString("RunTourNoTourError") % number;
                    return false;

                }

                GuiManager.Instance.DeviceCmdManager.RunPtzTour(m_eip.Id, number);
            }

            return true;
        }

        #endregion

        #region Members

        private EntityInfoPtz m_eip;
        private InputPopupForm m_form;

        #endregion
    }

    #endregion

    #region Display Menu

    /// <summary>
    /// Opens the camera's on-screen PTZ menu when Ctrl plus the given key is released, if the
    /// device supports Menu.
    /// </summary>
    internal class ImagePanelPtzToggleMenu : ImagePanelPtzAction
    {
        #region Life Cycle

        public ImagePanelPtzToggleMenu(Key key)
        {
            KeyShortcut = new Shortcut(key, ModifierKeys.Control, KeyEventType.KeyUp);
        }

        #endregion

        #region Public Interface

        public override void Execute(EntityInfoPtz eip)
        {
            if (eip.Capabilities.HasFlag(PtzCaps.Menu))
            {
                GuiManager.Instance.DeviceCmdManager.PTZMenu(eip.Id);
            }
        }

        #endregion
    }

    #endregion

    #region Generic Joystick Actions

    /// <summary>
    /// Maps joystick action types straight to PTZ commands without a popup. The index is the offset
    /// of the action type from the first member of its range.
    /// </summary>
    internal class ImagePanelPtzGenericJoystickAction : ImagePanelPtzAction
    {
        public ImagePanelPtzGenericJoystickAction(InputActionType actionType)
        {
            ActionType = actionType;
        }

        public override void Execute(EntityInfoPtz eip)
        {
            // Cast to unsigned so each range test is a numeric interval over the enum values.
            var actionType = (uint)ActionType;
            if (actionType >= (uint)InputActionType.InputPTZ_GenericStartAuxAction1 &&
                actionType <= (uint)InputActionType.InputPTZ_GenericStartAuxAction8)
            {
                if (eip.Capabilities.HasFlag(PtzCaps.Aux))
                {
                    // Offsets start at zero: GenericStartAuxAction1 sends aux 0, and
                    // GenericStartAuxAction3 sends aux 2.
                    var id = actionType - (uint)InputActionType.InputPTZ_GenericStartAuxAction1;
                    // The id < 8 guard limits the aux index to 0–7 whatever the enum range spans.
                    if (id < 8) GuiManager.Instance.DeviceCmdManager.StartPTZAux(eip.Id, (byte)id);
                }
            }
            else if (actionType >= (uint)InputActionType.InputPTZ_GenericStopAuxAction1 &&
                actionType <= (uint)InputActionType.InputPTZ_GenericStopAuxAction8)
            {
                if (eip.Capabilities.HasFlag(PtzCaps.Aux))
                {
                    var id = actionType - (uint)InputActionType.InputPTZ_GenericStopAuxAction1;
                    if (id < 8) GuiManager.Instance.DeviceCmdManager.StopPTZAux(eip.Id, (byte)id);
                }
            }
            else if (actionType >= (uint)InputActionType.InputPTZ_GenericGoToPreset1 &&
                actionType <= (uint)InputActionType.InputPTZ_GenericGoToPreset9)
            {
                if (eip.Capabilities.HasFlag(PtzCaps.Preset))
                {
                    // Presets also start at zero: GenericGoToPreset1 sends preset 0, and the guard
                    // allows up to preset 8.
                    var id = actionType - (uint)InputActionType.InputPTZ_GenericGoToPreset1;
                    if (id < 9) GuiManager.Instance.DeviceCmdManager.GotoPTZPreset(eip.Id, (byte)id);
                }
            }
            else if (actionType >= (uint)InputActionType.InputPTZ_GenericRunPattern1 &&
                actionType <= (uint)InputActionType.InputPTZ_GenericRunTour4)
            {
                // One range covers both pattern and tour actions, with the offset counted from
                // GenericRunPattern1. Only offsets 0–3 are sent, as a pattern when supported,
                // otherwise as a tour with the same index.
                var id = actionType - (uint)InputActionType.InputPTZ_GenericRunPattern1;
                if (id < 4)
                {
                    if (eip.Capabilities.HasFlag(PtzCaps.Pattern))
                    {
                        GuiManager.Instance.DeviceCmdManager.RunPTZPattern(eip.Id, (byte)id);
                    }
                    else if (eip.Capabilities.HasFlag(PtzCaps.Tour))
                    {
                        GuiManager.Instance.DeviceCmdManager.RunPtzTour(eip.Id, (byte)id);
                    }
                }
            }
        }
    }

    #endregion
}
