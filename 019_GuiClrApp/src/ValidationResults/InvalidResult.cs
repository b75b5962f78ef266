/*
 * A failed validation outcome for T, carrying a title and message but no result value.
 */
namespace GuiClr.App.ValidationResults
{
    public class InvalidResult<T> : ValidationResult<T>
    {
        public InvalidResult(string title, string message)
        {
            Title = title;
            Message = message;
        }

        public string Title { get; }
        public string Message { get; }
    }
}
