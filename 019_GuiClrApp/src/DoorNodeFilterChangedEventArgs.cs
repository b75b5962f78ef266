/*
 * Event data carrying the filter option read after a change at the shared filter path.
 */
using System;

namespace GuiClr.App
{
	public class DoorNodeFilterChangedEventArgs : EventArgs
	{
		public DoorNodeFilterChangedEventArgs(SystemTreeDoorFilterOption filter)
		{
			FilterOption = filter;
		}

		public SystemTreeDoorFilterOption FilterOption { get; private set; }
	}
}
