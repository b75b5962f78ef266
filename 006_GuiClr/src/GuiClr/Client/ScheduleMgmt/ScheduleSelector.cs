using System.Windows.Forms;

namespace GuiClr.Client.ScheduleMgmt
{
    /// <summary>
    /// The named-schedule picker RuleScheduleControl shows in its CustomEdit mode. Written from its
    /// callers: 006's own copy sits in NativeHandles/NativeHandles.Basic.cs, which needs a
    /// hidden native name.
    /// </summary>
    internal partial class ScheduleSelector : UserControl
    {
        private ScheduleVC m_pVC;

        public ScheduleVC ViewControl
        {
            set { m_pVC = value; }
        }

        public event VoidHandler ScheduleChanged;
    }
}
