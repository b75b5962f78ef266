/*
 * Orders devices by ascending retention, with 0 placed after every non-zero value.
 */
#region

using System.Collections.Generic;

using GuiClr.Client.SetupWindows;

#endregion

namespace GuiClr.Client.SetupWindows;

#region Classes

internal class RetentionSorter : IComparer<BandwidthSetupDevice>
{
	#region IComparer<BandwidthSetupDevice> Members

	public virtual int Compare(BandwidthSetupDevice pFirst, BandwidthSetupDevice pSecond)
	{
		var ui32First = (uint)pFirst.Retention;
		var ui32Second= (uint) pSecond.Retention;

		if (ui32First == ui32Second)
		{
			return 0;
		}

		// A zero retention always sorts last.
		if (ui32First == 0)
		{
			return 1;
		}

		if (ui32Second == 0)
		{
			return -1;
		}

		var i32Result = -1;

		if (ui32First >= ui32Second)
		{
			i32Result = -i32Result;
		}

		return i32Result;
	}

	#endregion
}

#endregion
