using System.Threading.Tasks;
using System.Windows.Input;

namespace GuiClr.Commands
{
    /// <summary>
    /// A command that its owner can tell to re-query CanExecute.
    /// </summary>
    public interface IRaiseCanExecuteChanged
    {
        void RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Any of the delegate commands, whatever its parameters.
    /// </summary>
    public interface IDelegateCommand : IRaiseCanExecuteChanged
    {
    }

    public interface IDelegateCommand<T> : ICommand, IDelegateCommand
    {
        bool CanExecute(T parameter);
        void Execute(T parameter);
    }

    /// <summary>
    /// A command with two parameters, run by behaviours that pass the element and the event
    /// arguments.
    /// </summary>
    public interface IDelegateCommand<TOne, TTwo> : IDelegateCommand
    {
        bool CanExecute(TOne parameterOne, TTwo parameterTwo);
        void Execute(TOne parameterOne, TTwo parameterTwo);
    }

    /// <summary>
    /// A command whose work is a task the caller can await.
    /// </summary>
    public interface IAsyncCommand<T> : ICommand, IRaiseCanExecuteChanged
    {
        Task ExecuteAsync(T obj);
    }

    public interface IAsyncCommand : IAsyncCommand<object>
    {
    }
}
