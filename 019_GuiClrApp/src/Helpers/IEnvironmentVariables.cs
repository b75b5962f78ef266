/*
 * Looks up the value of a variable by its key.
 */
namespace GuiClr.App.Helpers
{
    public interface IEnvironmentVariables
    {
        string GetVariable(string variableKey);
    }
}
