/*
 * Base for the door filter reader and writer. It fixes the shared directory path and converts a
 * SystemTreeDoorFilterOption to and from a serialized DoorNodeFilter iota, using the cluster that
 * subclasses set. It also logs failed view opens.
 */
namespace GuiClr.App
{
	public abstract class AccessControlDoorFilterProxy
	{
		protected const string k_systemTreeDoorFilterPath = "/Setup/AccessControl/Shared/Filter";
		protected static readonly EagleClr.Logger ms_logger = new EagleClr.Logger("GuiClr.App.AccessControlDoorFilterProxy");
		protected ClusterGid m_clusterGid;

		protected GuiClr.Iotas.IotaExtended SerializeFilterIota(SystemTreeDoorFilterOption filter)
		{
			var stream = new System.IO.MemoryStream();
			DoorNodeFilter filterData = new DoorNodeFilter() { FilterType = filter };
			Serializer.SerializeAll(stream, filterData, new SerializationContext(m_clusterGid));

			return new GuiClr.Iotas.IotaExtended(k_systemTreeDoorFilterPath, stream);

		}

		/// <summary>
		/// The value must be an IotaExtended. Any other iota makes the cast yield null and the read
		/// throw, which is why callers test the type first.
		/// </summary>
		protected SystemTreeDoorFilterOption DeserializeFilterIota(GuiClr.Iotas.Iota value)
		{
			var filter =  Serializer.Deserialize<DoorNodeFilter>((value as GuiClr.Iotas.IotaExtended).Value, new SerializationContext(m_clusterGid));
			return filter.FilterType;
		}

		protected virtual void OnViewOpen_(object o, EagleClr.Error error)
		{
			if (EagleClr.ErrorUtil.IsFailure(error))
			{
				ms_logger.Error("Failed to open view: " + error);
			}
		}
	}
}
