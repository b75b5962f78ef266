using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.Iotas;
using GuiClr.Utils;

namespace GuiClr.ImagePanel
{
  /// <summary>
  /// Class providing an GUI interface for controlling defogging technology.
  /// </summary>
  public class DefoggingProxy : ProxyBase, IDisposable
  {
    // The defog modes
    public enum DefogModes
    {
      Off,
      On,
      Auto
    }

    #region Public interface

    /// <summary>
    /// Gets a value indicating whether if defog settings is available or not.
    /// </summary>
    public bool IsLevelAvailable
    {
      get { return IsModeAvailable && m_setupAcqCaps.HasFlag(SetupAcquisitionCaps.DefogLevel); }
    }

    /// <summary>
    /// Gets a value indicating whether if defog settings is available or not.
    /// </summary>
    public bool IsModeAvailable
    {
      get
      {
        return m_defogModes.Any() &&
               m_setupAcqCaps.HasFlag(SetupAcquisitionCaps.DefogMode);
      }
    }

    /// <summary>
    /// Gets/sets the defogging filter level.
    /// </summary>
    public float Level
    {
      // NumericOps.HasValue guards against a level value it rejects, so bindings see 0 instead.
      get { return (NumericOps.HasValue(m_level)) ? m_level : 0.0f; }
      set
      {
        // The local value is stored before sending, so the command below carries the new level.
        SetDefoggingLevel_(value);
        UpdateCameraDefoggingSettings_();
      }
    }

    /// <summary>
    /// Gets the defogging filter level maximum value.
    /// </summary>
    public float LevelMax
    {
      get
      {
        return m_levelMax;
      }
      private set
      {
        SetValue_(ref m_levelMax, value, () => LevelMax);
      }
    }

    /// <summary>
    /// Gets the defogging filter level minimum value.
    /// </summary>
    public float LevelMin
    {
      get
      {
        return m_levelMin;
      }
      private set
      {
        SetValue_(ref m_levelMin, value, () => LevelMin);
      }
    }

    /// <summary>
    /// Gets/sets the defogging mode.
    /// </summary>
    public DefogModes Mode
    {
      get { return m_defogMode; }
      set
      {
        SetDefoggingMode_(value);
        UpdateCameraDefoggingSettings_();
      }
    }

    /// <summary>
    /// Gets the defogging mode for the next entry from current value in
    /// <see cref="m_defogModes"/>.
    /// </summary>
    public DefogModes NextMode
    {
      get
      {
        var mode = Mode;
        int currentModeIndex = m_defogModes.IndexOf(mode);

        // IndexOf returns -1 when the mode is missing or the list is empty, which also keeps the
        // modulo below away from a division by zero.
        if (currentModeIndex >= 0)
        {
          // The modulo wraps the last mode back to the first; with modes Off, On, Auto and current
          // Auto, index 2 gives (2 + 1) % 3 = 0, which is Off.
          int nextModeIndex = (currentModeIndex + 1) % m_defogModes.Count;
          return m_defogModes[nextModeIndex];
        }
        else
        {
          // Current mode isn't contained in available defog modes. Do nothing.
          return mode;
        }
      }
    }

    /// <summary>
    /// Gets the number of discrete defog levels available for iterating using
    /// <see cref="LevelMin"/> and <see cref="LevelMax"/>.
    /// </summary>
    public int NumLevels
    {
      get
      {
        return m_numLevels;
      }
      private set
      {
        SetValue_(ref m_numLevels, value, () => NumLevels);
      }
    }

    /// <summary>
    /// Gets the toggle defog mode command.
    /// </summary>
    public System.Windows.Input.ICommand ToggleModeCommand { get; protected set; }

    /// <summary>
    /// Dispose the proxy.
    /// This will close active directory views and unsubscribe iota callbacks.
    /// </summary>
    public void Dispose()
    {
      if (null != m_defogModeIotaParamProxy)
      {
        m_defogModeIotaParamProxy.AttributeChanged -= DefogModeAttributeChanged_;
        m_defogModeIotaParamProxy.Dispose();
      }

      if (null != m_defogLevelIotaParamProxy)
      {
        m_defogLevelIotaParamProxy.AttributeChanged -= DefogLevelAttributeChanged_;
        m_defogLevelIotaParamProxy.Dispose();
      }

      if (null != m_defogNumLevelsIotaParamProxy)
      {
        m_defogNumLevelsIotaParamProxy.AttributeChanged -= DefogNumLevelsAttributeChanged_;
        m_defogNumLevelsIotaParamProxy.Dispose();
      }

      // The view is closed only after all parameter proxies have been unsubscribed and disposed,
      // so no callback reaches a partly disposed proxy.
      if (null != m_directoryReadViewVC)
      {
        m_directoryReadViewVC.ViewOpenResult -= OnDirectoryOpened_;
        m_directoryReadViewVC.Close();
        m_directoryReadViewVC.DecreaseRefCount();
      }
    }

    /// <summary>
    /// Toggle the defog mode cycling through the list of modes contained in
    /// <see cref="m_defogModes"/>.
    /// </summary>
    public void ToggleMode()
    {
      if (IsModeAvailable)
        Mode = NextMode;
    }

    #endregion Public interface

    #region Private methods

    /// <summary>
    /// Invoked whenever an attribute changes for the defog level directory view.
    /// </summary>
    private void DefogLevelAttributeChanged_(string pKey, Iota pNewValue)
    {
      if (pKey == "val" &&
          pNewValue is IotaFloat)
      {
        var iota = pNewValue as IotaFloat;
        SetDefoggingLevel_(iota.Value);

        // Level availability rests on the mode list and caps, not on the level value; receiving a
        // value refreshes its binding.
        RaisePropertyChanged_(() => IsLevelAvailable);
      }
      else if (pKey == "min" &&
          pNewValue is IotaFloat)
      {
        var iota = pNewValue as IotaFloat;
        LevelMin = iota.Value;
      }
      else if (pKey == "max" &&
          pNewValue is IotaFloat)
      {
        var iota = pNewValue as IotaFloat;
        LevelMax = iota.Value;
      }
    }

    /// <summary>
    /// Invoked whenever an attribute changes for the defog mode directory view.
    /// </summary>
    private void DefogModeAttributeChanged_(string pKey, Iota pNewValue)
    {
      if (pKey == "val" &&
          pNewValue is IotaString)
      {
        var iota = pNewValue as IotaString;

        // Starting from the current mode means an unrecognized mode string leaves the mode
        // unchanged instead of resetting it.
        var newMode = Mode;
        if (iota.Value == k_defogOff)
          newMode = DefogModes.Off;
        else if (iota.Value == k_defogOn)
          newMode = DefogModes.On;
        else if (iota.Value == k_defogAuto)
          newMode = DefogModes.Auto;

        SetDefoggingMode_(newMode);
      }
      else if (pKey == "options" &&
          pNewValue is IotaStringArray)
      {
        var iota = pNewValue as IotaStringArray;

        // The list is rebuilt in the fixed order Off, On, Auto whatever order the device reports,
        // so cycling always follows that order. Unknown option strings are dropped, and an empty
        // result makes IsModeAvailable false.
        var newModes = new List<DefogModes>();
        if (iota.Value.Any(str => str == k_defogOff))
          newModes.Add(DefogModes.Off);
        if (iota.Value.Any(str => str == k_defogOn))
          newModes.Add(DefogModes.On);
        if (iota.Value.Any(str => str == k_defogAuto))
          newModes.Add(DefogModes.Auto);

        m_defogModes = newModes;
        RaisePropertyChanged_(() => IsModeAvailable);
      }
    }

    /// <summary>
    /// Invoked whenever an attribute changes for the defog num levels directory
    /// view.
    /// </summary>
    private void DefogNumLevelsAttributeChanged_(string pKey, Iota pNewValue)
    {
      if (pKey == "val" &&
          pNewValue is IotaU32)
      {
        var iota = pNewValue as IotaU32;
        // The device value counts levels, while NumLevels counts steps between LevelMin and
        // LevelMax, hence the minus one. For example, 5 levels give 4 steps; 0 or 1 level clamps
        // to 0 instead of going negative.
        NumLevels = Math.Max((int) iota.Value - 1, 0);
      }
    }

    private void OnDirectoryOpened_(object obj, Error error)
    {
      if (error != Error.SUCCESS)
      {
        // On a failed open no attributes will arrive, so bindings are refreshed to show the
        // availability from the current state.
        RaisePropertyChanged_(() => IsModeAvailable);
        RaisePropertyChanged_(() => IsLevelAvailable);
      }
    }

    private void OpenDirectoryReadView_()
    {
      if (null == m_device)
        return;

      string defogModePath = k_pathRoot + m_device.DeviceIdString + k_pathDefogMode;
      string defogLevelPath = k_pathRoot + m_device.DeviceIdString + k_pathDefogLevel;
      string defogNumLevelsPath = k_pathRoot + m_device.DeviceIdString + k_pathDefogNumLevels;

      // The three parameter proxies must be attached to the view before Open so that the first
      // values reach the handlers.
      m_directoryReadViewVC = new DirectoryViewVC(m_device.ToServerGid);

      var paths = new List<string> { defogModePath, defogLevelPath, defogNumLevelsPath };

      m_defogModeIotaParamProxy = new IotaParameterProxy(m_directoryReadViewVC, defogModePath, false);
      m_defogModeIotaParamProxy.AttributeChanged += DefogModeAttributeChanged_;

      m_defogLevelIotaParamProxy = new IotaParameterProxy(m_directoryReadViewVC, defogLevelPath, false);
      m_defogLevelIotaParamProxy.AttributeChanged += DefogLevelAttributeChanged_;

      m_defogNumLevelsIotaParamProxy = new IotaParameterProxy(m_directoryReadViewVC, defogNumLevelsPath, false);
      m_defogNumLevelsIotaParamProxy.AttributeChanged += DefogNumLevelsAttributeChanged_;
      // This reference is released by DecreaseRefCount in Dispose, so the two must stay paired.
      m_directoryReadViewVC.IncreaseRefCount();
      m_directoryReadViewVC.ViewOpenResult += OnDirectoryOpened_;
      m_directoryReadViewVC.Open(ViewType.Get, paths);
    }

    /// <summary>
    /// Sets defog filter level.
    /// </summary>
    private void SetDefoggingLevel_(float level)
    {
      // Changes smaller than float.Epsilon count as no change, so a value echoed back by the
      // device raises no property notification.
      if (Math.Abs(level - m_level) < float.Epsilon)
        return;

      SetValue_(ref m_level, level, () => Level);
    }

    /// <summary>
    /// Set defog mode.
    /// </summary>
    private void SetDefoggingMode_(DefogModes mode)
    {
      if (mode == m_defogMode)
        return;

      SetValue_(ref m_defogMode, mode, () => Mode);
      // NextMode depends on Mode, so its binding must be refreshed whenever the mode changes.
      RaisePropertyChanged_(() => NextMode);
    }

    /// <summary>
    /// Update camera defogging parameters.
    /// </summary>
    private void UpdateCameraDefoggingSettings_()
    {
      if (null == m_device)
        return;

      // The current level is sent with every mode command, so a level change is applied together
      // with the mode in effect.
      switch (m_defogMode)
      {
        case DefogModes.On:
          GuiManager.Instance.DeviceCmdManager.SetDefoggingModeOn(m_device, m_level);
          break;

        case DefogModes.Off:
          GuiManager.Instance.DeviceCmdManager.SetDefoggingModeOff(m_device, m_level);
          break;

        case DefogModes.Auto:
          GuiManager.Instance.DeviceCmdManager.SetDefoggingModeAuto(m_device, m_level);
          break;
      }
    }

    #endregion Private methods

    #region Private members

    // Constants.
    private const string k_pathRoot = "Setup/Devices/";
    private const string k_pathDefogLevel = "/Acquisition/DefogLevel";
    private const string k_pathDefogMode = "/Acquisition/DefogMode";
    private const string k_pathDefogNumLevels = "/Acquisition/DefogNumLevels";
    private const string k_defogOff = "Off";
    private const string k_defogOn = "On";
    private const string k_defogAuto = "Auto";

    private IotaParameterProxy m_defogModeIotaParamProxy;
    private DefogModes m_defogMode;
    private List<DefogModes> m_defogModes = new List<DefogModes>();
    private IotaParameterProxy m_defogLevelIotaParamProxy;
    private float m_level;
    private float m_levelMin; 
    /// <summary>
    /// Default maximum of 1 keeps LevelMin to LevelMax a non-empty range until the device reports
    /// its limits.
    /// </summary>
    private float m_levelMax = 1.0f;
    private IotaParameterProxy m_defogNumLevelsIotaParamProxy;
    private int m_numLevels;
    private DeviceGid m_device;
    private DirectoryViewVC m_directoryReadViewVC;
    private SetupAcquisitionCaps m_setupAcqCaps = 0;

    /// <summary>
    /// Initializes a new instance of the <see cref="DefoggingProxy"/> class.
    /// </summary>
    public DefoggingProxy(DeviceGid device, SetupAcquisitionCaps acqCaps)
    {
      // Without the application defog capability the proxy stays inert: no device, no caps and no
      // directory view, so both availability flags read false, Dispose finds nothing to release
      // and ToggleModeCommand is left null.
      if (!GuiManager.Instance.HasCap(AppCaps_t.DEFOG))
        return;

      m_device = device;
      m_setupAcqCaps = acqCaps;
      OpenDirectoryReadView_();

      ToggleModeCommand = new Command(ToggleMode);
    }

    #endregion Private members
  }
}
