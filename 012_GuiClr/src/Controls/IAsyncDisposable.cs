using System.Threading.Tasks;

namespace GuiClr.Controls
{
    /// <summary>
    /// A control whose teardown is awaited (VirtualizedTreeView); callers await the Task.
    /// </summary>
    public interface IAsyncDisposable
    {
        Task DisposeAsync();
    }
}
