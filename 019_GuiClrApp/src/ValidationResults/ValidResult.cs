/*
 * A successful outcome; the parameterless constructor leaves Result at default(T), which is null
 * for reference types.
 */
namespace GuiClr.App.ValidationResults
{
    public class ValidResult<T>: ValidationResult<T>
    {
        public ValidResult()
        {
        }

        public ValidResult(T result)
        {
            Result = result;
        }

        public T Result { get; }
    }
}
