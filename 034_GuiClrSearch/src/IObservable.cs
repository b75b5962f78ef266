/*
 * Subject side of a simple observer pattern: attach observers, detach them, and notify them.
 */
namespace GuiClr.Search
{
    public interface IObservable
    {
        void Attach(IObserver observer);
        void Detach(IObserver observer);
        void Notify();
    }
}
