/*
 * Maps entity kinds between the managed EntityInfoType and the native entity type. It also defines
 * EntityInfo, the read-only record of one entity of a device: its name, description, location,
 * kind, enabled flag and optional index. Fields are set once in the constructor and exposed
 * through virtual getters, so subclasses such as the PTZ entity can extend them. Disposal and
 * finalization both end in the same cleanup step.
 */
using System;


namespace GuiClr.App
{
	public class LocationInfo_t
	{
	  public double Latitude;
	  public double Longitude;
	  public double Altitude;

	  public LocationInfo_t()
	  {
	  }

	}
  public class EntityInfoConverter
	{
		private EntityInfoConverter() { }
		public static Dev.EntityType_t Convert(EntityInfoType entityType)
		{
			// Each of the ten named kinds maps to its native counterpart. Anything else, including
			// unknown, becomes ENTITY_UNDEFINED, which the reverse switch turns back into unknown.
			switch (entityType)
			{
				case EntityInfoType.camera			: return Dev.EntityType_t.ENTITY_CAMERA;
				case EntityInfoType.monitor			: return Dev.EntityType_t.ENTITY_MONITOR;
				case EntityInfoType.microphone		: return Dev.EntityType_t.ENTITY_MICROPHONE;
				case EntityInfoType.speaker			: return Dev.EntityType_t.ENTITY_SPEAKER;
				case EntityInfoType.digitalInput	: return Dev.EntityType_t.ENTITY_DIO_PIN_INPUT;
				case EntityInfoType.digitalOutput	: return Dev.EntityType_t.ENTITY_DIO_PIN_OUTPUT;
				case EntityInfoType.serialPort		: return Dev.EntityType_t.ENTITY_SERIALPORT;
				case EntityInfoType.ptz				: return Dev.EntityType_t.ENTITY_PTZ;
				case EntityInfoType.analyticChannel : return Dev.EntityType_t.ENTITY_ANALYTIC_CHANNEL;
			case EntityInfoType.presenceDetector : return Dev.EntityType_t.ENTITY_PRESENCE_DETECTOR;
				default								: return Dev.EntityType_t.ENTITY_UNDEFINED;
			}
		}
		public static EntityInfoType Convert(Dev.EntityType_t entityType)
		{
			switch (entityType)
			{
				case Dev.EntityType_t.ENTITY_CAMERA						: return EntityInfoType.camera;
				case Dev.EntityType_t.ENTITY_MONITOR					: return EntityInfoType.monitor;
				case Dev.EntityType_t.ENTITY_MICROPHONE					: return EntityInfoType.microphone;
				case Dev.EntityType_t.ENTITY_SPEAKER					: return EntityInfoType.speaker;
				case Dev.EntityType_t.ENTITY_DIO_PIN_INPUT				: return EntityInfoType.digitalInput;
				case Dev.EntityType_t.ENTITY_DIO_PIN_OUTPUT				: return EntityInfoType.digitalOutput;
				case Dev.EntityType_t.ENTITY_SERIALPORT					: return EntityInfoType.serialPort;
				case Dev.EntityType_t.ENTITY_PTZ						: return EntityInfoType.ptz;
				case Dev.EntityType_t.ENTITY_ANALYTIC_CHANNEL			: return EntityInfoType.analyticChannel;
			case Dev.EntityType_t.ENTITY_PRESENCE_DETECTOR : return EntityInfoType.presenceDetector;
				// Native types without a managed match, ENTITY_UNDEFINED among them, read as
				// unknown.
				default: return EntityInfoType.unknown;
			}
		}
	}
	public class EntityInfo : IEntityInfo, IDisposable
	{
		/// <summary>
		/// The entity for a native record as its store passes it: none for a missing record. The
		/// record's layout is not known on this side, so the entity's fields keep their defaults.
		/// </summary>
		internal static unsafe EntityInfo Create(NativeLayouts.OpaqueBlock16_111* nativeInfo)
		{
			// A missing record gives no entity rather than an empty one, so callers must check for
			// null.
			if (nativeInfo == null)
				return null;
			// A present record yields an entity with a null id and null texts, the unknown kind,
			// disabled and with no index.
			return new EntityInfo(null, null, null, null, EntityInfoType.unknown, false, null);
		}

    ~EntityInfo()
    {
      Dispose(false);
    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Both paths run the same Destruct_. Subclasses override this method and call the base with
    /// the same flag.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if ( disposing )
      {
        OnDispose();
      }
      else
      {
        OnFinalize();
      }
    }

		private bool m_bIsEnabled;
		private string m_pDescription;
		private string m_pLocation;
		private EntityInfoType m_entityType;
		private DeviceGid m_pDeviceId;
		private string m_pName;
		/// <summary>
		/// Null means the entity has no index.
		/// </summary>
		private int? m_index;
		private LocationInfo_t m_locationInfo;

		public EntityInfo(	DeviceGid pId, string pName, string pDescription, string pLocation, 
							EntityInfoType entityType, Boolean IsEnabled, int? index)
		{
			m_bIsEnabled = IsEnabled;
			m_pDescription = pDescription;
			m_pLocation = pLocation;
			m_entityType = entityType;
			m_pDeviceId = pId;
			m_pName = pName;
			m_index = index;
			// Construct_ runs after every field is set, so it can read them.
			Construct_();
		}

		private void OnDispose()
		{
			Destruct_();
		}
		private void OnFinalize()
		{
			Destruct_();
		}

		public virtual DeviceGid Id { get { return m_pDeviceId; } }
		public virtual string Name { get { return m_pName; } }
		public virtual string Description { get { return m_pDescription; } }
		public virtual string Location { get { return m_pLocation; } }
		public virtual EntityInfoType EntityType { get { return m_entityType; } }
		public virtual Boolean IsEnabled { get { return m_bIsEnabled; } }
		public virtual int? Index { get { return m_index; } }

		
		public virtual LocationInfo_t LocationInfo
		{
			get { return m_locationInfo; }
	    }


		private void Construct_()
		{
		}
		private void Destruct_()
		{
			
		}
	};
} // namespace GuiClr.App
