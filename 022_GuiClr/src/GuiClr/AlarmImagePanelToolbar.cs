/*
 * Toolbar above the alarm image panel that exposes its device combo box; disposal only forwards to
 * the base strip.
 */
using System;

using GuiClr.ControlTemplates;

namespace GuiClr
{
	namespace Alarms
	{
		internal class AlarmImagePanelToolbar : GuiClr.Base.Controls.ClickThroughToolStrip
		{
			private MappedComboBox4 m_pDeviceComboBox;

			public MappedComboBox4 DeviceComboBox
			{
				get { return m_pDeviceComboBox; }
			}

			protected override void Dispose(Boolean disposing)
			{
				if (disposing)
				{
					base.Dispose(true);
				}
				else
				{
					base.Dispose(false);
				}
			}
		}
	}
}
