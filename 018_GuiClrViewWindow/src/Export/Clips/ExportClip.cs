/*
 * Ties a clip's devices and time range, which the base Clip holds, to an owning export and a name.
 * Clone copies the clip under another export, and Dispose drops the export reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Export;
using Clip = GuiClr.App.Clips.Clip;

namespace GuiClr.ViewWindow.Export.Clips
{
	public class ExportClip : Clip, IExportClip
	{
		public ExportClip(IExport export,
			IList<DeviceGid> devices,
			DateTime startTime,
			DateTime endTime)
			: base(devices, new TimeRange(startTime, endTime))
		{
			Export = export;
			Name = export.GetClipDefaultName(this);
		}

		public ExportClip(IExport export,
			IList<DeviceGid> devices,
			DateTime startTime,
			DateTime endTime,
			string name)
			: base(devices,
				new TimeRange(startTime, endTime))
		{
			Export = export;
			Name = name;
		}

		public IExportClip Clone(IExport export)
		{
			// ToList gives the clone its own device list. The initializer then overwrites the
			// default name that the constructor asked the export for.
			var cloneClip = new ExportClip(export, Devices.ToList(), StartTime, EndTime) { Name = Name };
			return cloneClip;
		}

		public IExport Export { get; private set; }

		public override void Dispose()
		{
			base.Dispose();
			Export = null;
		}
	}
}
