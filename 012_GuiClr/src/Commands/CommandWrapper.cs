using System.Windows;
using System.Windows.Input;

namespace GuiClr.Commands
{
    /// <summary>
    /// Guaranteed way to raise CanExecuteChanged for a command.  Useful to force a reevaluation of
    /// CanExecute for commands that are set through bindings.
    /// </summary>
    [System.Windows.Markup.ContentProperty("Command")]
    public class CommandWrapper : Freezable, ICommand
    {
        #region Fields
        /// <summary>
        /// The command property
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof (ICommand), typeof (CommandWrapper),
                                        new FrameworkPropertyMetadata(null, OnCommandPropertyChanged_));

        /// <summary>
        /// Relays the inner command's CanExecuteChanged. Kept in a field because some commands hold
        /// their handlers only by weak reference.
        /// </summary>
        private readonly System.EventHandler m_innerCanExecuteChanged;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="CommandWrapper" /> class.
        /// </summary>
        public CommandWrapper()
        {
            m_innerCanExecuteChanged = (sender, args) => OnCanExecuteChanged_();
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        /// <value>The command.</value>
        public ICommand Command
        {
            get { return (ICommand) GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
        #endregion Properties

        #region Methods
        protected override System.Windows.Freezable CreateInstanceCore()
        {
            // Creating GetType() keeps Freezable copies of derived wrappers as their own type.
            return (System.Windows.Freezable) System.Activator.CreateInstance(this.GetType());
        }

        /// <summary>
        /// Called when [command property changed].
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void OnCommandPropertyChanged_(DependencyObject d,
                                                                     DependencyPropertyChangedEventArgs e)
        {
            // Raising CanExecuteChanged when the bound command is replaced lets bound controls
            // re-query once a binding resolves. The inner command's own changes are relayed too,
            // since CanExecute defers to it.
            var wrapper = (CommandWrapper) d;
            if (e.OldValue != null)
                ((ICommand) e.OldValue).CanExecuteChanged -= wrapper.m_innerCanExecuteChanged;
            if (e.NewValue != null)
                ((ICommand) e.NewValue).CanExecuteChanged += wrapper.m_innerCanExecuteChanged;
            if (e.NewValue != e.OldValue)
                wrapper.OnCanExecuteChanged_();
        }

        public void Execute(object parameter)
        {
            // With no command set, executing does nothing.
            if (Command != null)
                Command.Execute(parameter);
        }

	    public event System.EventHandler CanExecuteChanged;

		/// <summary>
		/// Reports false when no command is set; otherwise defers to the inner command's
		/// own CanExecute.
		/// </summary>
		public bool CanExecute(object parameter)
        {
            if (Command == null)
                return false;

            return Command.CanExecute(parameter);
        }

	    protected virtual void OnCanExecuteChanged_()
	    {
		    var handler = CanExecuteChanged;
		    if (handler != null) 
				handler(this, System.EventArgs.Empty);
	    }
	    #endregion
    }
}
