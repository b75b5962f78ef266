using System.Windows.Input;
using System.Windows.Media;
using System;
using GuiClr.WpfBase;

namespace GuiClr.Commands
{
    /// <summary>
    /// Shared state for the delegate commands: display text, image, vector drawing, tooltip and
    /// selection, plus the flag that blocks a command while it runs.
    /// </summary>
    public abstract class BaseDelegateCommand : ProxyBase, IRaiseCanExecuteChanged
    {
        protected bool m_bIsExecuting;
        private string m_text;
        private ImageSource m_image;
        private DrawingGroup m_vector;
        private string m_tooltip;
        private bool m_bSelected;

        public BaseDelegateCommand()
        {
        }

        public BaseDelegateCommand(string text, string tooltip, ImageSource image, DrawingGroup vector)
        {
            m_text = text;
            m_tooltip = tooltip;
            m_image = image;
            m_vector = vector;
        }

        /// <summary>
        /// Handlers go to CommandManager.RequerySuggested, which holds them by weak reference. A
        /// subscriber must keep its own reference to the delegate or it may stop being called.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void RaiseCanExecuteChanged()
        {
            // Asks WPF to re-query every command, not just this one. The re-query is queued on the
            // dispatcher rather than run at once.
            CommandManager.InvalidateRequerySuggested();
        }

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
        /// Gets or sets the drawing group / vector image.
        /// </summary>
        /// <value>
        /// The drawing group.
        /// </value>
        public DrawingGroup Vector
        {
            get { return m_vector; }
            set { SetValue_(ref m_vector, value, () => Vector); }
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
            get { return m_bSelected; }
            set { SetValue_(ref m_bSelected, value, () => Selected); }
        }
    }

    /// <summary>
    /// This class allows delegating the commanding logic to methods passed as parameters,
    /// and enables a View to bind commands to objects that are not part of the element tree.
    /// </summary>
    /// <typeparam name="T">Type of the parameter passed to the delegates</typeparam>
    public class DelegateCommand<T> : BaseDelegateCommand, ICommand, IDelegateCommand<T>, IDelegateCommand
    {
        #region Fields

        /// <summary>
        /// A null predicate means the command is always executable.
        /// </summary>
        private readonly System.Func<T, bool> m_canExecuteMethod;
        private readonly Action<T> m_executeMethod;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor specifying the method to execute when the command executes.
        /// </summary>
        /// <param name="executeMethod">The method to execute.</param>
        public DelegateCommand(Action<T> executeMethod) : this(executeMethod, null)
        {
        }

        /// <summary>
        /// Constructor specifying the method to execute when the command executes and the method to determine if the command can execute.
        /// </summary>
        /// <param name="executeMethod">The method to execute.</param>
        /// <param name="canExecuteMethod">The method to determine if the command can execute.</param>
        public DelegateCommand(Action<T> executeMethod, System.Func<T, bool> canExecuteMethod)
        {
            // Throws only when both delegates are null.
            if (executeMethod == null && canExecuteMethod == null)
                throw new System.ArgumentNullException("executeMethod", "Execute Method cannot be null");

            m_executeMethod = executeMethod;
            m_canExecuteMethod = canExecuteMethod;
        }

        public DelegateCommand(Action<T> executeMethod, System.Func<T, bool> canExecuteMethod,
                               string text, string tooltip, ImageSource image, DrawingGroup vector) :
            base(text, tooltip, image, vector)
        {
            m_executeMethod = executeMethod;
            m_canExecuteMethod = canExecuteMethod;
        }

        #endregion

        #region ICommand implementation

        public bool CanExecute(object obj)
        {
            // Null casts fine for a reference or nullable T but throws for a non-nullable value
            // type. Any other parameter type throws InvalidCastException.
            return CanExecute((T) obj);
        }

        public bool CanExecute(T parameter)
        {
            // False while Execute is running, which stops a re-entrant call from the same command.
            if (m_bIsExecuting)
                return false;

            if (m_canExecuteMethod == null)
                return true;

            return m_canExecuteMethod(parameter);
        }

        public void Execute(object obj)
        {
            Execute((T) obj);
        }

        public void Execute(T parameter)
        {
            // The flag guards CanExecute for the length of the call. The finally block clears it
            // and requests a re-query even when the action throws.
            m_bIsExecuting = true;

            try
            {
                RaiseCanExecuteChanged();

                m_executeMethod(parameter);
            }
            finally
            {
                m_bIsExecuting = false;
                RaiseCanExecuteChanged();
            }
        }

        #endregion
    }

    /// <summary>
    /// This class allows delegating the commanding logic to methods passed as parameters,
    /// and enables a View to bind commands to objects that are not part of the element tree.
    /// </summary>
    /// <typeparam name="TOne">Type of the first parameter passed to the delegates</typeparam>
    /// <typeparam name="TTwo">Type of the second parameter passed to the delegates</typeparam>
    public class DelegateCommand<TOne, TTwo> : BaseDelegateCommand, IDelegateCommand<TOne, TTwo>, IDelegateCommand
    {
        #region Fields

        /// <summary>
        /// Same rules as the single-parameter form, with both arguments passed to both delegates. A
        /// null predicate means always executable.
        /// </summary>
        private readonly System.Func<TOne, TTwo, bool> m_canExecuteMethod;
        private readonly Action<TOne, TTwo> m_executeMethod;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor specifying the method to execute when the command executes.
        /// </summary>
        /// <param name="executeMethod">The method to execute.</param>
        public DelegateCommand(Action<TOne, TTwo> executeMethod) : this(executeMethod, null)
        {
        }

        /// <summary>
        /// Constructor specifying the method to execute when the command executes and the method to determine if the command can execute.
        /// </summary>
        /// <param name="executeMethod">The method to execute.</param>
        /// <param name="canExecuteMethod">The method to determine if the command can execute.</param>
        public DelegateCommand(Action<TOne, TTwo> executeMethod, System.Func<TOne, TTwo, bool> canExecuteMethod)
        {
            if (executeMethod == null && canExecuteMethod == null)
                throw new System.ArgumentNullException("executeMethod", "Execute Method cannot be null");

            m_executeMethod = executeMethod;
            m_canExecuteMethod = canExecuteMethod;
        }

        public DelegateCommand(Action<TOne, TTwo> executeMethod, System.Func<TOne, TTwo, bool> canExecuteMethod,
                               string text, string tooltip, ImageSource image, DrawingGroup vector) :
            base(text, tooltip, image, vector)
        {
            m_executeMethod = executeMethod;
            m_canExecuteMethod = canExecuteMethod;
        }

        #endregion

        #region ICommand implementation

        public bool CanExecute(TOne parameterOne, TTwo parameterTwo)
        {
            if (m_bIsExecuting)
                return false;

            if (m_canExecuteMethod == null)
                return true;

            return m_canExecuteMethod(parameterOne, parameterTwo);
        }

        /// <summary>
        /// Same busy-flag pattern as the single-parameter Execute. The flag is cleared in finally
        /// even if the action throws.
        /// </summary>
        public void Execute(TOne parameterOne, TTwo parameterTwo)
        {
            m_bIsExecuting = true;

            try
            {
                RaiseCanExecuteChanged();

                m_executeMethod(parameterOne, parameterTwo);
            }
            finally
            {
                m_bIsExecuting = false;
                RaiseCanExecuteChanged();
            }
        }
        #endregion
    }
}
