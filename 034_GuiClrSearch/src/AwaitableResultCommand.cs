/*
 * Awaitable command base for search results. It stores a device, time range and owning tab panel
 * for subclasses to act on, and shows an arrow image shared by every instance.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Media;

using GuiClr.App;
using GuiClr.App.Enums;

using GuiClr.Commands;
using GuiClr.Res;

namespace GuiClr.Search
{
    public class AwaitableResultCommand : AwaitableDelegateCommand, GuiClr.WpfBase.IViewCommand
    {
        /// <summary>
        /// Convenience constructor for a command that can always execute.
        /// </summary>
        protected AwaitableResultCommand(Func<Task> executeMethod,
                                         Gid gid,
                                         DateTime startTime,
                                         DateTime endTime,
                                         ITabPanel parentTabPanel)
            : this(executeMethod, () => true, gid, startTime, endTime, parentTabPanel)
        {
        }

        protected AwaitableResultCommand(Func<Task> executeMethod, Func<bool> canExecuteMethod,
                                         Gid gid,
                                         DateTime startTime,
                                         DateTime endTime,
                                         ITabPanel parentTabPanel)
            : base(executeMethod, canExecuteMethod)
        {
            // Each result command keeps its own device, time range and owning panel.
            m_gid = gid;
            m_startTime = startTime;
            m_endTime = endTime;
            m_panel = parentTabPanel;

            // Every command shows the same image, looked up in the resources once per type.
            this.Image = m_imageSource;
        }

        /// <summary>
        /// Subclasses read these fields to know which device and time span the command acts on.
        /// </summary>
        protected Gid m_gid;
        protected DateTime m_startTime;
        protected DateTime m_endTime;

        private static ImageSource m_imageSource = ResourceLoader.GetImageSource("TaskArrow");

        /// <summary>
        /// The tab panel that owns the result this command belongs to.
        /// </summary>
        protected ITabPanel m_panel;
    }
}
