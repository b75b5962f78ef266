/*
 * Combines several commands into one ICommand declared in XAML. Child CommandWrapper elements
 * become the Commands collection, Execute runs each of them in collection order, and CanExecute is
 * true only when every child agrees. The group re-raises its collection's Changed event as
 * CanExecuteChanged and moves that subscription whenever the collection itself is replaced.
 */
using System.Windows;
using System.Windows.Input;

namespace GuiClr.Commands
{
    [System.Windows.Markup.ContentProperty("Commands")]
    public class CommandGroup : System.Windows.Freezable, ICommand
    {
        #region Fields
        public static readonly DependencyProperty CommandsProperty = DependencyProperty.Register(
            "Commands", typeof (FreezableCollection<CommandWrapper>), typeof (CommandGroup),
            new UIPropertyMetadata(null, OnCommandsPropertyChanged_));
        #endregion Fields

        #region Constructors
        public CommandGroup()
        {
            // Setting Commands here goes through the property-changed callback, which is what
            // subscribes the group to the new collection's Changed event.
            Commands = new FreezableCollection<CommandWrapper>();
        }
        #endregion Constructors

        #region Methods
        private static void OnCommandsPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            var commandGroup = (CommandGroup) obj;

            // Unhooking the old collection stops a replaced collection from still raising this
            // group's CanExecuteChanged.
            var oldCollection = (FreezableCollection<CommandWrapper>) args.OldValue;
            if (oldCollection != null)
                oldCollection.Changed -= commandGroup.OnCommandsCollectionChanged_;

            var newCollection = (FreezableCollection<CommandWrapper>) args.NewValue;
            if (newCollection != null)
                newCollection.Changed += commandGroup.OnCommandsCollectionChanged_;
        }

        public void Execute(object parameter)
        {
            if (Commands == null)
                return;

            // Children run whether or not their own CanExecute is true; only the group's combined
            // CanExecute gates the call.
            foreach (var command in Commands)
                command.Execute(parameter);
        }

        /// <summary>
        /// The on commands collection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The args.</param>
        private void OnCommandsCollectionChanged_(object sender, System.EventArgs args)
        {
            OnCanExecuteChanged_();
        }

        public bool CanExecute(object parameter)
        {
            // An empty collection yields true. The first child reporting false ends the loop, and
            // a wrapper with no inner command reports false.
            foreach (var command in Commands)
            {
                if (!command.CanExecute(parameter))
                    return false;
            }

            return true;
        }

	    public event System.EventHandler CanExecuteChanged;
	    protected virtual void OnCanExecuteChanged_()
	    {
		    // Copying the delegate to a local keeps an unsubscribe made between the null check and
		    // the call from leaving a null handler to invoke.
		    var handler = CanExecuteChanged;
		    if (handler != null) 
				handler(this, System.EventArgs.Empty);
	    }

	    /// <summary>
        /// Freezable objects must be created when inherited or freezing won't work.
        /// </summary>
        protected override System.Windows.Freezable CreateInstanceCore()
        {
            // Using the runtime type makes clones and frozen copies of a subclass keep that
            // subclass; it needs a public parameterless constructor.
            return (System.Windows.Freezable) System.Activator.CreateInstance(this.GetType());
        }
        #endregion Methods

        #region Properties
        /// <summary>
        /// Gets or sets the commands.
        /// </summary>
        /// <value>The commands.</value>
        public FreezableCollection<CommandWrapper> Commands
        {
            get { return (FreezableCollection<CommandWrapper>) GetValue(CommandsProperty); }
            set { SetValue(CommandsProperty, value); }
        }
        #endregion Properties
    }
}
