/*
 * Snapshot of a device's GID and name, with the location and id copied from its entity info at
 * construction.
 */
namespace GuiClr.App
{
	public class MapEntityWrapper
	{
		public DeviceGid DeviceGid { get; }
		public string Name { get; }
		public LocationInfo_t Location { get; }
		public DeviceGid ReferenceEntityId { get; }

		public MapEntityWrapper(DeviceGid deviceGid, string name, IEntityInfo entityInfo)
		{
			DeviceGid = deviceGid;
			Name = name;
			Location = entityInfo.LocationInfo;
			ReferenceEntityId = entityInfo.Id;
		}
	}
}
