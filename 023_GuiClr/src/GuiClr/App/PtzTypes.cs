using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;


namespace GuiClr.App
{
	/// <summary>
	/// Represents the information of an available named PTZ preset.
	/// </summary>
	public class PtzNamedPreset
	{
		private string m_name;
		private int m_logicalId;

		public PtzNamedPreset()
		{
			// Starts with an empty name and logical id 0 instead of null.
			m_name = "";
			m_logicalId = 0;
		}

		/// <summary>
    /// name associated with the preset
    /// </summary>
		public String Name
		{
			get { return m_name; }
			set { m_name = value; }
		}


		/// <summary>
    /// logical id associated with the preset
    /// </summary>
		public int LogicalId
		{
			get { return m_logicalId; }
			set { m_logicalId = value; }
		}
	}


	/// <summary>
	/// Represents the information of an available named PTZ pattern.
	/// </summary>
	public class PtzNamedPattern
	{
		private string m_name;
		private int m_logicalId;

		/// <summary>
		/// name associated with the pattern
		/// </summary>
		public String Name
		{
			get { return m_name; }
			set { m_name = value; }
		}


		/// <summary>
		/// logical id associated with the pattern
		/// </summary>
		public int LogicalId
		{
			get { return m_logicalId; }
			set { m_logicalId = value; }
		}
	}


	/// <summary>
	/// Represents the constraints of a preset tour.
	/// </summary>
	public class PtzPresetTourContraints
	{
		/// <summary>
		/// Count limits for tour spots; nothing here checks that the minimum is at most the
		/// maximum.
		/// </summary>
		private int m_minIndex;
		private int m_maxIndex;
		/// <summary>
		/// Time spans are stored as DateTime values rather than TimeSpan, so callers have to read
		/// the time-of-day part as the duration.
		/// </summary>
		private System.DateTime m_dwellTimeMin;
		private System.DateTime m_dwellTimeMax;
		private System.DateTime m_idleStartTimeMin;
		private System.DateTime m_idleStartTimeMax;

		/// <summary>
    /// The minimum number of preset tour spots a preset tour is allowed to have.
    /// </summary>
		public int MinIndex 
		{
		  get { return m_minIndex; }
		  set { m_minIndex = value; }
		}

		/// <summary>
    /// The maximum number of preset tour spots a preset tour is allowed to have.
    /// </summary>
		public int MaxIndex 
		{
		  get { return m_maxIndex; }
		  set { m_maxIndex = value; }
		}

		/// <summary>
    /// The minimum allowable dwell time for a preset tour spot.
    /// </summary>
		public System.DateTime MinDwellTime
		{
		  get { return m_dwellTimeMin; }
		  set { m_dwellTimeMin = value; }
		}
		
		/// <summary>
    /// The maximum allowable dwell time for a preset tour spot.
    /// </summary>
		public System.DateTime MaxDwellTime
		{
		  get { return m_dwellTimeMax; }
		  set { m_dwellTimeMax = value; }
		}
		
		/// <summary>
    /// The minimum allowable idle time for the camera to start performing a preset tour.
    /// </summary>
		public System.DateTime MinIdleStartTime
		{
		  get { return m_idleStartTimeMin; }
		  set { m_idleStartTimeMin = value; }
		}

		/// <summary>
    /// The maximum allowable idle time for the camera to start performing a preset tour.
    /// </summary>
		public System.DateTime MaxIdleStartTime
		{
		  get { return m_idleStartTimeMax; }
		  set { m_idleStartTimeMax = value; }
		}
	}


	/// <summary>
	/// Represents an individual stop within a preset tour.
	/// </summary>
	public class PtzPresetTourSpot
	{
		private int m_presetLogicalId;
		/// <summary>
		/// Speed is a percentage, but no range is enforced here.
		/// </summary>
		private float m_speed;
		private System.DateTime m_dwellTime;

		/// <summary>
		/// C'tor.
		/// </summary>
		/// <param name="logicalId">The logical id of the preset.</param>
		/// <param name="speed">The speed in percent at which to move to the preset.</param>
		/// <param name="dwellTime">The length of time the preset should be held, as a DateTime.</param>
		public PtzPresetTourSpot(int logicalId, float speed, System.DateTime dwellTime)
		{
			{
				m_presetLogicalId = logicalId;
				m_speed = speed;
				m_dwellTime = dwellTime;
			}
		}

		/// <summary>
		/// The logical id of the preset this tour spot should use.
		/// </summary>
		public int PresetLogicalId
		{
			get { return m_presetLogicalId; }
			set { m_presetLogicalId = value; }
		}


		/// <summary>
    /// The speed in percent at which to move to the preset.
    /// </summary>
		public Single Speed
		{
			get { return m_speed; }
			set { m_speed = value; }
		}


		/// <summary>
    /// The length of time the preset should be held, as a DateTime
    /// </summary>
		public System.DateTime DwellTime
		{
			get { return m_dwellTime; }
			set { m_dwellTime = value; }
		}
	}


	/// <summary>
	/// Represents an individual PTZ preset tour.
	/// </summary>
	public class PtzPresetTour
	{
		private int m_logicalId;
		private string m_name;
		private System.DateTime m_pauseDuration;
		private PtzTourMode m_mode;

		/// <summary>
		/// Initializes a new instance of the c'tor.
		/// </summary>
		/// <param name="logicalId">The logical id of the preset tour</param>
		/// <param name="name">The name of the preset tour</param>
		/// <param name="pauseDuration"></param>
		/// <param name="mode"></param>
		public PtzPresetTour(int logicalId, String name, System.DateTime pauseDuration, PtzTourMode mode)
		{
			// Goes through the property setters, so any logic later added to a setter also applies
			// during construction.
			LogicalId = logicalId;
			Name = name;
			PauseDuration = pauseDuration;
			Mode = mode;
		}

		/// <summary>
    /// The logical id of the preset tour.
    /// </summary>
		public int LogicalId
		{
			get { return m_logicalId; }
			set { m_logicalId = value; }
		}

		/// <summary>
		/// name associated with the preset tour.
		/// </summary>
		public String Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		/// <summary>
    /// The duration for which to pause presets and wait to start the tour, as a DateTime 
    /// </summary>
		public System.DateTime PauseDuration
		{
			get { return m_pauseDuration; }
			set { m_pauseDuration = value; }
		}

		/// <summary>
    /// A collection of PresetTourSpot.
    /// </summary>
		List<PtzPresetTourSpot> m_tourSpots;
    public IEnumerable<PtzPresetTourSpot> TourSpots
    {
      get { return m_tourSpots; }
      // The setter copies the sequence, so later changes to the caller's collection do not reach
      // the tour; passing null throws.
      set { m_tourSpots = new List<PtzPresetTourSpot>(value); }
    }


		/// <summary>
    /// Specifies whether the preset tour is a circle, ping pong, or random using PtzPresetTourMode.
    /// </summary>
		public PtzTourMode Mode
		{
			get { return m_mode; }
			set { m_mode = value; }
		}

	}
} // namespace GuiClr.App
