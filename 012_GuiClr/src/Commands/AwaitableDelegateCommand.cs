using System.Threading.Tasks;

namespace GuiClr.Commands
{
    /// <summary>
    /// Provides an implementation of IAsyncCommand where the Execute and CanExecute methods are delegated
    /// to methods that are pass into the ctor.
    /// </summary>
    public class AwaitableDelegateCommand : AwaitableDelegateCommand<object>, IAsyncCommand
    {
        /// <summary>
        /// Creates a new instance of AwaitableDelegateCommand with neither Execute or CanExecute implemented.
        /// </summary>
        public AwaitableDelegateCommand() { }
        /// <summary>
        /// Creates a new instance of AwaitableDelegateCommand with Execute implemented and CanExecute always returning true.
        /// </summary>
        public AwaitableDelegateCommand(System.Func<Task> executeMethod) : base(o => executeMethod()) { }
        /// <summary>
        /// Creates a new instance of AwaitableDelegateCommand with both Execute and CanExecute implemented.
        /// </summary>
        public AwaitableDelegateCommand(System.Func<Task> executeMethod, System.Func<bool> canExecuteMethod) : base(o => executeMethod(), o => canExecuteMethod()) { }
    }
}
