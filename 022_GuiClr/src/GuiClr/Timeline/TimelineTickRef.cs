/*
 * Gives every instance one formatter through a static field; the constructor itself does nothing.
 */
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;

namespace GuiClr.Timeline {
	internal class TimelineTickRef {

		#region Data members...

		private static DateTimeFormatter m_pFormatter = new DateTimeFormatter();

		#endregion

		#region Construction and destruction

		public TimelineTickRef() {}

		#endregion

	};

} // end namespace GuiClr.Timeline
