/*
 * The empty base from which the valid, warning and invalid outcomes for T derive.
 */
namespace GuiClr.App.ValidationResults
{
    public abstract class ValidationResult<T>{}
}
