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
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="CommandWrapper" /> class.
        /// </summary>
        public CommandWrapper()
        {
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
            // re-query once a binding resolves.
            if (e.NewValue != e.OldValue)
                (d as CommandWrapper).OnCanExecuteChanged_();
        }

        public void Execute(object parameter)
        {
            // With no command set, executing does nothing.
            if (Command != null)
                Command.Execute(parameter);
        }

	    public event System.EventHandler CanExecuteChanged;

		/// <summary>
		/// Only checks that a command is set. The inner command's own CanExecute is never
		/// consulted, so any set command reports true.
		/// </summary>
		public bool CanExecute(object parameter)
        {
            if (Command == null)
                return false;

            return true;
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
