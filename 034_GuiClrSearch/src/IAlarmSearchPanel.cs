/*
 * Contract for an alarm search tab panel that raises property changes and accepts alarms added by
 * hand.
 */
using GuiClr.App;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GuiClr.Search
{
    public interface IAlarmSearchPanel : ITabPanel, IDisposable, INotifyPropertyChanged
    {
        void ManuallyAddSelectedAlarms(IEnumerable<AlarmGid> alarms);
	}
}
