/// <summary>
/// The interface which allows the Observer to Attach, Detach and Notify.
/// </summary>
public interface ISiteViewObservable
{
    /// <summary>
    /// Notify all Observers.
    /// </summary>
    void Notify();

    /// <summary>
    /// Attach Observer.
    /// </summary>
    void Attach(ISiteViewObserver observer);

    /// <summary>
    /// Detach Observer.
    /// </summary>
    void Detach(ISiteViewObserver observer);
}
