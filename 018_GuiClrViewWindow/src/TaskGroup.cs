using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace GuiClr.Controls
{
    /// <summary>
    /// A titled group of task commands, as the New Task Menu and the setup panel list them (each
    /// command carries its text, image and automation id).
    /// </summary>
    public class TaskGroup
    {
        public TaskGroup(string title)
        {
            Title = title;
        }

        public string Title { get; }

        public ObservableCollection<ICommand> TaskItems { get; } = new ObservableCollection<ICommand>();
    }

    /// <summary>
    /// Task groups built by name: a command added under a group title goes into the group of that
    /// title, made on first use; the groups keep the order in which they were first named.
    /// </summary>
    public class TaskGroups : IDisposable
    {
        public IEnumerable<TaskGroup> Groups => m_groups;

        public void Add(string group, ICommand command)
        {
            TaskGroup taskGroup = m_groups.FirstOrDefault(g => g.Title == group);
            if (taskGroup == null)
            {
                taskGroup = new TaskGroup(group);
                m_groups.Add(taskGroup);
            }
            taskGroup.TaskItems.Add(command);
        }

        public void Dispose()
        {
            m_groups.Clear();
        }

        private readonly List<TaskGroup> m_groups = new List<TaskGroup>();
    }
}
