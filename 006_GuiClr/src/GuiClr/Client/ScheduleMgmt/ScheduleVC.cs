namespace GuiClr.Client.ScheduleMgmt
{
    /// <summary>
    /// The named-schedules view control that setup pages add (SetupPage.AddScheduleVC) and that
    /// schedule selectors and alarm panes listen to. Written from its callers: 006's own copy sits
    /// in NativeHandles/NativeHandles.Basic.cs, which needs a hidden native name.
    /// </summary>
    public partial class ScheduleVC : GuiClr.Client.ViewControls.SetupViewControlBase2
    {
        public event VoidHandler SchedulesChanged;

        protected void raise_SchedulesChanged()
        {
            VoidHandler handler = SchedulesChanged;
            if (handler != null)
                handler();
        }
    }
}
