/*
 * Contract with one call to signal that the search period changed.
 */
namespace GuiClr.Search
{
    public interface IAppearanceSearchNotifier
    {
        void NotifyPeriodChanged();
    }
}
