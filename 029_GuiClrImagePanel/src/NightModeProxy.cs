/*
 * Exposes a device's acquisition night mode to the UI as three selectable commands (Auto, day/Off,
 * night/On) plus availability flags. A read-only directory view on the device's server watches one
 * night-mode path, and IotaParameterProxy reports two of its attributes: "val" becomes the current
 * mode, and "options" decides which modes are offered. A command's action goes through the
 * NightMode setter, which updates local state and then sends the matching device command. Setup
 * happens only when the application has the Schedule capability. Dispose unhooks the events and
 * releases the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.Iotas;
using IdlString = System.String;
using GuiClr.Res;
using Command = GuiClr.Command;

namespace GuiClr.ImagePanel
{
    public class NightModeProxy : ProxyBase, IDisposable
    {
        /// <summary>
        /// Auto, Off and On match the three strings the device reports; the day command selects Off
        /// and the night command selects On.
        /// </summary>
        public enum NightModes
        {
            Auto,
            Off,
            On,
        }

        private DeviceGid m_device;
        private DirectoryViewVC m_directoryReadViewVC;
        private IotaParameterProxy m_nightModeIotaParamProxy;
        private const IdlString k_pathRoot = "Setup/Devices/";
        private const IdlString k_pathNightMode = "/Acquisition/NightMode";
        private const IdlString k_nightModeOff = "Off";
        private const IdlString k_nightModeOn = "On";
        private const IdlString k_nightModeAuto = "Auto";

        /// <summary>
        /// Starts as Auto until the first "val" attribute arrives; the commands compare against
        /// this field to set their Selected flag.
        /// </summary>
        private NightModes m_currentNightMode = NightModes.Auto;
        /// <summary>
        /// Capability flags passed in by the caller; IsNightModeAvailable also requires the
        /// NightMode flag here, so the feature stays hidden without it even if options arrive.
        /// </summary>
        private SetupAcquisitionCaps m_setupAcqCaps;

        private Command m_autoCommand;
        private Command m_dayCommand;
        private Command m_nightCommand;

        public NightModes NightMode
        {
            get { return m_currentNightMode; }
            // Only the commands call this setter. SetNightMode_ skips an unchanged value, but the
            // device command below is sent every time, so picking the current mode sends it again.
            protected set
            {
                SetNightMode_(value);
                UpdateCameraNightModeSettings_();
            }
        }

        /// <summary>
        /// True only when the last "options" attribute listed at least one mode and the caps
        /// include NightMode; each availability setter also raises a change for this property so
        /// bindings re-read it.
        /// </summary>
        public bool IsNightModeAvailable
        {
            get { return (IsNightModeOnAvailable || IsNightModeOffAvailable || IsNightModeAutoAvailable) && m_setupAcqCaps.HasFlag(SetupAcquisitionCaps.NightMode); }
        }

        private bool m_isNightModeOnAvailable = false;
        public bool IsNightModeOnAvailable
        {
            get { return m_isNightModeOnAvailable; }
            private set { SetValue_(ref m_isNightModeOnAvailable, value, () => IsNightModeOnAvailable);  RaisePropertyChanged_(() => IsNightModeAvailable); }
        }
        private bool m_isNightModeOffAvailable = false;
        public bool IsNightModeOffAvailable
        {
            get { return m_isNightModeOffAvailable; }
            private set { SetValue_(ref m_isNightModeOffAvailable, value, () => IsNightModeOffAvailable); RaisePropertyChanged_(() => IsNightModeAvailable); }
        }
        private bool m_isNightModeAutoAvailable = false;
        public bool IsNightModeAutoAvailable
        {
            get { return m_isNightModeAutoAvailable; }
            private set { SetValue_(ref m_isNightModeAutoAvailable, value, () => IsNightModeAutoAvailable); RaisePropertyChanged_(() => IsNightModeAvailable); }
        }

        public NightModeProxy(DeviceGid device, SetupAcquisitionCaps acqCaps)
        {
            // Without the Schedule capability the constructor returns before storing the device,
            // so no view is opened, the commands stay null and the three command properties return
            // null.
            if (!GuiManager.Instance.HasCap(AppCaps_t.Schedule))
            {
                return;
            }

            m_device = device;
            m_setupAcqCaps = acqCaps;

            OpenDirectoryReadView_();
            CreateCommands_();
        }

        /// <summary>
        /// Available and Selected on these commands are kept in step by UpdateCommandStates_ and by
        /// the attribute handler.
        /// </summary>
        public ICommand SetAutomaticModeCommand { get { return m_autoCommand; } }
        public ICommand SetDayModeCommand { get { return m_dayCommand; } }
        public ICommand SetNightModeCommand { get { return m_nightCommand; } }

        /// <summary>
        /// Each member is null-checked because an early return in the constructor leaves them
        /// unset; the ref count drop balances the IncreaseRefCount in OpenDirectoryReadView_.
        /// </summary>
        public void Dispose()
        {
            if (m_nightModeIotaParamProxy != null)
            {
                m_nightModeIotaParamProxy.AttributeChanged -= NightModeAttributeChanged_;
                m_nightModeIotaParamProxy.Dispose();
            }

            if (m_directoryReadViewVC != null)
            {
                m_directoryReadViewVC.ViewOpenResult -= OnDirectoryOpened_;
                m_directoryReadViewVC.Close();
                m_directoryReadViewVC.DecreaseRefCount();
            }
        }

        #region Private Methods

        private void OpenDirectoryReadView_()
        {
            if (m_device == null)
            {
                return;
            }

            // For a device id X the path is "Setup/Devices/X/Acquisition/NightMode"; the same path
            // is watched by the parameter proxy and passed to Open.
            var path = k_pathRoot + m_device.DeviceIdString + k_pathNightMode;
            m_directoryReadViewVC = new DirectoryViewVC(m_device.ToServerGid);
            var paths = new List<string>() { path };

            // The parameter proxy and its handler are attached to the view before Open is called
            // on it.
            m_nightModeIotaParamProxy = new IotaParameterProxy(m_directoryReadViewVC, path, false);
            m_nightModeIotaParamProxy.AttributeChanged += NightModeAttributeChanged_;
           
            // This reference is released in Dispose, after Close.
            m_directoryReadViewVC.IncreaseRefCount();
            m_directoryReadViewVC.ViewOpenResult += OnDirectoryOpened_;
            m_directoryReadViewVC.Open(ViewType.ReadOnly, paths);
        }

        private void CreateCommands_()
        {
            // Each action assigns the NightMode property, so it passes through SetNightMode_ and
            // then sends the device command; the title comes from localization and the icon from
            // image resources.
            m_autoCommand = new Command(
                Localization.GetString("ImageAcquisitionDayNightModeAutoText"),
                () => NightMode = NightModes.Auto,
                ResourceLoader.GetImageSource("NightModeAuto")
            );
            m_dayCommand = new Command(
                Localization.GetString("ImageAcquisitionDayNightModeOffText"),
                () => NightMode = NightModes.Off,
                ResourceLoader.GetImageSource("NightModeOff")
            );
            m_nightCommand = new Command(
                Localization.GetString("ImageAcquisitionDayNightModeOnText"),
                () => NightMode = NightModes.On,
                ResourceLoader.GetImageSource("NightModeOn")
            );
        }

        /// <summary>
        /// Pushes availability from the last options list and selection from the current mode onto
        /// the three commands; the null checks cover commands that were never created.
        /// </summary>
        private void UpdateCommandStates_()
        {
            if (m_autoCommand != null)
            {
                m_autoCommand.Available = IsNightModeAutoAvailable;
                m_autoCommand.Selected = m_currentNightMode == NightModes.Auto;
            }

            if (m_dayCommand != null)
            {
                m_dayCommand.Available = IsNightModeOffAvailable;
                m_dayCommand.Selected = m_currentNightMode == NightModes.Off;
            }

            if (m_nightCommand != null)
            {
                m_nightCommand.Available = IsNightModeOnAvailable;
                m_nightCommand.Selected = m_currentNightMode == NightModes.On;
            }
        }

        private void NightModeAttributeChanged_(IdlString pKey, Iota pNewValue)
        {
            // A "val" update carries the mode as a string; a string matching none of the three
            // constants leaves detectedNightMode at the current mode, so the mode does not change.
            if (pKey == "val")// is a value change
            {
                if (pNewValue is IotaString)
                {
                    var newNightMode = pNewValue as IotaString;
                    var detectedNightMode = m_currentNightMode;

                    if (newNightMode.Value == k_nightModeOff)
                    {
                        detectedNightMode = NightModes.Off;
                    }
                    else if (newNightMode.Value == k_nightModeOn)
                    {
                        detectedNightMode = NightModes.On;
                    }
                    else if (newNightMode.Value == k_nightModeAuto)
                    {
                        detectedNightMode = NightModes.Auto;
                    }

                    // The Selected flags are set even when the mode is unchanged, which re-syncs
                    // the buttons with what the device reports.
                    m_dayCommand.Selected = detectedNightMode == NightModes.Off;
                    m_nightCommand.Selected = detectedNightMode == NightModes.On;
                    m_autoCommand.Selected = detectedNightMode == NightModes.Auto;

                    // Uses SetNightMode_ rather than the NightMode setter, so a mode reported by
                    // the device updates the UI without sending a command back to it.
                    if (detectedNightMode != m_currentNightMode)
                    {
                        SetNightMode_(detectedNightMode);
                    }
                }
            }
            else if (pKey == "options") // is the options meta
            {
                // All three flags are cleared first, so any mode missing from the new list becomes
                // unavailable; for example, options {Off, On} leave IsNightModeAutoAvailable false
                // and disable the auto command.
                if (pNewValue is IotaStringArray)
                {
                    IsNightModeOffAvailable = false;
                    IsNightModeOnAvailable = false;
                    IsNightModeAutoAvailable = false;

                    var options = pNewValue as IotaStringArray;
                    if ((pNewValue as IotaStringArray).Value.Any(str => str == k_nightModeOff))
                    {
                        IsNightModeOffAvailable = true;
                    }
                    if (options.Value.Any(str => str == k_nightModeOn))
                    {
                        IsNightModeOnAvailable = true;
                    }
                    if (options.Value.Any(str => str == k_nightModeAuto))
                    {
                        IsNightModeAutoAvailable = true;
                    }
                    // Runs after all three flags are settled, so the commands see the whole new
                    // list at once.
                    UpdateCommandStates_();
                }
            }
        }

        private void OnDirectoryOpened_(object obj, EagleClr.Error error)
        {
            // A failed open delivers no options, so the handler only raises a change for
            // IsNightModeAvailable for bindings to re-read it; a successful open needs nothing
            // here.
            if (error != EagleClr.Error.OK)
            {
                RaisePropertyChanged_(() => IsNightModeAvailable);
                return;
            }
        }

        /// <summary>
        /// Stores a mode and refreshes the commands without talking to the device; the equality
        /// check keeps repeated reports from raising change notifications.
        /// </summary>
        private void SetNightMode_(NightModes mode)
        {
            if (mode == m_currentNightMode)
            {
                return;
            }

            SetValue_(ref m_currentNightMode, mode, () => NightMode);
            UpdateCommandStates_();
        }

        private void UpdateCameraNightModeSettings_()
        {
            if (m_device == null)
            {
                return;
            }

            // Maps each of the three modes to its device command; the default branch sends
            // nothing.
            switch (NightMode)
            {
                case NightModes.On:
                    GuiManager.Instance.DeviceCmdManager.SetNightModeOn(m_device);
                    break;
                case NightModes.Off:
                    GuiManager.Instance.DeviceCmdManager.SetNightModeOff(m_device);
                    break;
                case NightModes.Auto:
                    GuiManager.Instance.DeviceCmdManager.SetNightModeAuto(m_device);
                    break;
                default:
                    break;
            }
        }
#endregion
    }
}
