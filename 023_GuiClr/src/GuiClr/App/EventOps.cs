/*
 * Holds nothing; the private constructor prevents creating instances.
 */
namespace GuiClr.App
{
    public class EventOps
    {
        private EventOps()
        {
        }
    }
}
