/*
 * Makes an ICommand whose work is an asynchronous delegate returning a Task. Availability checks
 * come from an inner DelegateCommand<T> built with an empty action, and that command's
 * CanExecuteChanged is exposed as this class's own. ExecuteAsync sets an executing flag and raises
 * CanExecuteChanged before awaiting and again afterwards, so bound controls stay disabled for the
 * whole run. Text, image, tooltip and similar properties carry display data for the command's UI.
 */
using System;
using System.Numerics;

namespace GuiClr.Commands
{
    using System.Windows.Media;
    using GuiClr.WpfBase;
    using System.Threading.Tasks;

    public class AwaitableDelegateCommand<T> : ProxyBase, IAsyncCommand<T>
    {
        protected Func<T, Task> m_executeMethod;
        private readonly DelegateCommand<T> m_underlyingCommand;
        private bool m_bIsExecuting;
        private string m_text;
        private ImageSource m_image;
        private string m_tooltip;
        private bool m_isSelected;
        private bool m_isEnabled;
        private bool m_isAvailable = true;
        private string m_automationId;
        private bool m_bAvailable = true;
        
        public AwaitableDelegateCommand()
            :this(null, _ => true, null, null, null)
        {
        }

        public AwaitableDelegateCommand(Func<T, Task> executeMethod)
            :this(executeMethod, _ => true, null, null, null)
        {
        }

        public AwaitableDelegateCommand(Func<T, Task> executeMethod, Func<T, bool> canExecuteMethod)
            :this(executeMethod, canExecuteMethod, null, null, null)
        {
        }

        public AwaitableDelegateCommand(Func<T, Task> executeMethod, Func<T, bool> canExecuteMethod, string text,
                                        string tooltip, ImageSource image)
        {
            m_executeMethod = executeMethod;
            // With an empty action, the inner command is used only for its CanExecute delegate and
            // its CanExecuteChanged and RaiseCanExecuteChanged pair. Its Execute is never called
            // here, so its own executing flag stays false.
            m_underlyingCommand = new DelegateCommand<T>(x => { }, canExecuteMethod);
            m_text = text;
            m_image = image;
            m_tooltip = tooltip;
        }

        public async Task ExecuteAsync(T obj)
        {
            try
            {
                // Raising before the await lets controls re-query CanExecute, which now returns
                // false while the task is pending.
                m_bIsExecuting = true;
                RaiseCanExecuteChanged();
                await m_executeMethod(obj);
            }
            finally
            {
                // The finally block clears the flag and raises again even if the task faults; the
                // exception still reaches the caller.
                m_bIsExecuting = false;
                RaiseCanExecuteChanged();
            }
        }

        #region Properties
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        public string Text
        {
            get { return m_text; }
            set { SetValue_(ref m_text, value, () => Text); }
        }

        public System.Windows.Media.DrawingGroup VectorSource
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the image source.
        /// </summary>
        /// <value>
        /// The image source.
        /// </value>
        public ImageSource Image
        {
            get { return m_image; }
            set { SetValue_(ref m_image, value, () => Image); }
        }

        /// <summary>
        /// Gets or sets the tool tip.
        /// </summary>
        /// <value>
        /// The tool tip.
        /// </value>
        public string ToolTip
        {
            get { return m_tooltip; }
            set { SetValue_(ref m_tooltip, value, () => ToolTip); }
        }

        public bool Selected
        {
            get { return m_isSelected; }
            set { SetValue_(ref m_isSelected, value, () => Selected); }
        }

        public bool Enabled
        {
            get { return m_isEnabled; }
            set { SetValue_(ref m_isEnabled, value, () => Enabled); }
        }

        public bool Available
        {
            get { return m_isAvailable; }
            set
            {
                // Unlike Enabled, Available feeds CanExecute, so each set also raises
                // CanExecuteChanged.
                SetValue_(ref m_isAvailable, value, () => Available);
                RaiseCanExecuteChanged();
            }
        }

        public string AutomationId
        {
            get { return m_automationId; }
            set { SetValue_(ref m_automationId, value, () => AutomationId); }
        }
        public bool ShowNewFeatureLabel { get; set; }
        #endregion Properties

        public bool CanExecute(object parameter)
        {
            // All three must hold: not mid-run, Available, and approval from the inner delegate.
            // The parameter is cast to T, so it must be a T, or null for a reference-type T.
            return !m_bIsExecuting && m_isAvailable && m_underlyingCommand.CanExecute((T) parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            // Subscribers go straight to the inner command, so RaiseCanExecuteChanged below
            // reaches them.
            add { m_underlyingCommand.CanExecuteChanged += value; }
            remove { m_underlyingCommand.CanExecuteChanged -= value; }
        }

        public async void Execute(object parameter)
        {
            // ICommand.Execute cannot return a Task, so this async void wrapper returns to its
            // caller at the first incomplete await. The executing flag set in ExecuteAsync still
            // blocks re-entry until the task ends.
            await ExecuteAsync((T)parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            m_underlyingCommand.RaiseCanExecuteChanged();
        }
    }
}
