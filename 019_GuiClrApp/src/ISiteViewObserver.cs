/// <summary>
/// The Observer interface which is notified on any origanisation data updates.
/// </summary>
public interface ISiteViewObserver
{
    /// <summary>
    /// Called when the observable associated with updates.
    /// </summary>
    void Update();

    /// <summary>
    /// Called when the Observable attaches to it's subject.
    /// </summary>
    void Attach();
}
