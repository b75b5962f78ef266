/*
 * Observer pair for facet tags: observers get two update callbacks, and the observable attaches
 * and detaches them and raises tag-selection and support-change notifications.
 */
namespace GuiClr.Search
{
    public interface IFacetTagObserver
    {
        void UpdateTagSelection();
        void UpdateCapabilities();
        void Attach();
    }

    public interface IFacetTagObserverable
    {
        void Attach(IFacetTagObserver observer);
        void Detach(IFacetTagObserver observer);
        void NotifyTagsSelectionChanged();
        void NotifySupportedChanged();
    }
}
