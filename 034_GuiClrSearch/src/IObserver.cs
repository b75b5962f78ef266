/*
 * Observer side of the pattern, with a single parameterless Update callback.
 */
namespace GuiClr.Search
{
    public interface IObserver
    {
        void Update();
    }
}
