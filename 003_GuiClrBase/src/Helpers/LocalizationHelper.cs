/*
 * Declares an empty helper class with only a parameterless constructor.
 */
namespace GuiClr.Base.Helpers
{
    public class LocalizationHelper
    {
        // Constructor
        public LocalizationHelper()
        {
        }
    }
}
