using System.Windows.Input;

namespace GuiClr.Commands
{
    /// <summary>
    /// This class allows delegating the commanding logic to methods passed as parameters,
    /// and enables a View to bind commands to objects that are not part of the element tree.
    /// </summary>
    public class DelegateCommand : DelegateCommand<object>, ICommand
    {
        #region Constructors
        /// <summary>
        /// Constructor specifying the method to execute when the command executes.
        /// </summary>
        /// <param name="executeMethod">The method to execute.</param>
        public DelegateCommand(System.Action executeMethod) : base(o => executeMethod())
        {
        }

        /// <summary>
        /// Constructor specifying the method to execute when the command executes and the method to determine if the command can execute.
        /// </summary>
        /// <param name="executeMethod">The method to execute.</param>
        /// <param name="canExecuteMethod">The method to determine if the command can execute.</param>
        public DelegateCommand(System.Action executeMethod, System.Func<bool> canExecuteMethod) :
            base(o => executeMethod(), o => canExecuteMethod())
        {
        }
        #endregion Constructors
    }
}
