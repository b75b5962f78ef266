namespace GuiClr.App.Tasks
{
    /// <summary>
    /// The typed result a callback task completes with; the factories make one from the raw
    /// callback value.
    /// </summary>
    public interface ICallbackTaskResult
    {
    }
}
