/*
 * Defines the PTZ entity, an EntityInfo fixed to the ptz kind. It adds a control lock, linked
 * camera and serial port ids, capability sets, preset, pattern and aux number ranges, tour limits,
 * and three sorted lists of presets, patterns and tours. The converter class has only a private
 * constructor and no members, so it cannot be created.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.App
{
  public class EntityInfoPtzConverter
  {
    private EntityInfoPtzConverter() { }
  };
	
	public partial class EntityInfoPtz : EntityInfo, IEntityInfoPtz
	{
	  private LoginSessionGid m_pControllerLockGid;
	  private DeviceGid m_pControllingCameraId;
	  private DeviceGid m_pSerialPortId;
	  private PtzCaps m_capabilities;
	  private PtzCaps m_hardwareCapabilities;
	  private int m_presetMin;
	  private int m_presetMax;
	  private int m_patternMin;
	  private int m_patternMax;
	  private int m_auxMin;
	  private int m_auxMax;
	  private PtzPresetTourContraints m_tourConstraints;
	  /// <summary>
	  /// The three lists are keyed by logical id and enumerate in ascending id order.
	  /// </summary>
	  private SortedDictionary<int, PtzNamedPreset> m_pPresetList;
	  private SortedDictionary<int, PtzNamedPattern> m_pPatternList;
	  private SortedDictionary<int, PtzPresetTour> m_pTourList;
	  private DateTime m_defaultTourTimeout;
	  private int m_defaultTourId;

	  /// <summary>
	  /// A PTZ part from its general entity fields; the PTZ-only fields keep their defaults (no
	  /// capabilities, empty preset, pattern and tour lists) until a reader of the native record
	  /// fills them.
	  /// </summary>
	  public EntityInfoPtz(DeviceGid pId, string pName, string pDescription, string pLocation,
	                       bool isEnabled, int? index)
	    : base(pId, pName, pDescription, pLocation, EntityInfoType.ptz, isEnabled, index)
	  {
	    // The lists are created here, so Presets, Patterns and Tours return empty lists, not null,
	    // right after construction.
	    m_pPresetList = new SortedDictionary<int, PtzNamedPreset>();
	    m_pPatternList = new SortedDictionary<int, PtzNamedPattern>();
	    m_pTourList = new SortedDictionary<int, PtzPresetTour>();
	  }

	  private void OnDispose()
	  {
	  }
	  private void OnFinalize()
	  {
	  }

	  /// <summary>
	  /// The private OnDispose and OnFinalize here belong to this class and are separate from the
	  /// base class's own. This override runs them first, then passes the same flag on so the base
	  /// cleanup also runs.
	  /// </summary>
	  protected override void Dispose(bool disposing)
	  {
	    if ( disposing )
	    {
	      OnDispose();
	      base.Dispose(true);
	    }
	    else
	    {
	      OnFinalize();
	      base.Dispose(false);
	    }
	  }

		public virtual LoginSessionGid ControllingLockGid { get { return m_pControllerLockGid; } }
		public virtual DeviceGid      ControllingCameraId { get { return m_pControllingCameraId; } }
		public virtual DeviceGid      SerialPortId        { get { return m_pSerialPortId; } }
		public virtual PtzCaps        Capabilities        { get { return m_capabilities; } }
		public virtual PtzCaps        HardwareCapabilities { get { return m_hardwareCapabilities; } }
		public virtual int            PresetMin           { get { return m_presetMin; } }
		public virtual int            PresetMax           { get { return m_presetMax; } }
    public virtual int            PatternMin          { get { return m_patternMin; } }
    public virtual int            PatternMax          { get { return m_patternMax; } }
    public virtual int				    AuxMin              { get { return m_auxMin; } }
		public virtual int				    AuxMax              { get { return m_auxMax; } }
		public virtual int			      DefaultTourLogicalId{ get { return m_defaultTourId; } }
		/// <summary>
		/// Locked means a controlling login session id is present: IsLocked is true whenever
		/// m_pControllerLockGid compares unequal to null.
		/// </summary>
		public virtual Boolean               IsLocked           { get { return !(m_pControllerLockGid == null); } }
		public virtual PtzPresetTourContraints TourConstraints   { get { return m_tourConstraints; } }

		public virtual DateTime       DefaultTourTimeout  { get { return m_defaultTourTimeout; } }
	
		/// <summary>
		/// These return the stored dictionaries themselves, so changes a caller makes show up in
		/// this entity.
		/// </summary>
		public virtual SortedDictionary<int, PtzNamedPreset>	Presets	{ get { return m_pPresetList; } }
		public virtual SortedDictionary<int, PtzNamedPattern>	Patterns	{ get { return m_pPatternList; } }
		public virtual SortedDictionary<int, PtzPresetTour>		Tours	{ get { return m_pTourList; } }
	}
} // namespace GuiClr.App
