/*
 * Base for events tied to one snapshot. It keeps the region of interest, uses the snapshot time as
 * the event time, and fixes a display duration from the FaceMatchEventDurationSeconds setting when
 * it is constructed.
 */
using System;
using GuiClr.App;
using GuiClr.App.FocusAttention;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
	public abstract class SnapshotEvent : FocusAttentionEventBase, IFocusAttentionSnapshotEvent
	{
		public SnapshotEvent(IFocusAttentionEventId id, DateTime snapshotTime, IRoiGeometry roi,
			DeviceGid device, string eventName, uint priority)
			: base(id, snapshotTime, device, priority, eventName)
		{
			Roi = roi;
			Duration = TimeSpan.FromSeconds(GuiManager.Instance.ConfigItemManager.GetIntConfigItem(Configs.ConfigItemNames.FaceMatchEventDurationSeconds));
		}
		public virtual bool CanExpire { get; set; }
		public IRoiGeometry Roi { get; }
		public TimeSpan Duration { get; }
	}
}
