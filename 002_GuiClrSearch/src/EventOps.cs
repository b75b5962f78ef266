/*
 * Declares EventOps, whose only member is a parameterless constructor that does nothing.
 */
#region Imports

using System.Windows;
using EagleClr;
using GuiClr;

#endregion Imports

namespace GuiClr.Search
{
	public class EventOps
	{
		#region Public Constructor

		public EventOps()
		{
		}
		#endregion Public Constructor
	}
}
