/*
 * A warning outcome for T that carries a title and message but, unlike ValidResult, no result
 * value.
 */
namespace GuiClr.App.ValidationResults
{
    public class WarningResult<T> : ValidationResult<T>
    {
        public WarningResult(string title, string message)
        {
            Title = title;
            Message = message;
        }

        public string Title { get; }
        public string Message { get; }
    }
}
