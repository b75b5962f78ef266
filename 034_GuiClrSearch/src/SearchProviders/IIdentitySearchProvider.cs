/*
 * Identity search provider with a door event filter, an analytic-only option, async paging and a
 * result cap.
 */
using EagleClr;
using System.Threading.Tasks;

namespace GuiClr.Search.SearchProviders
{
    public interface IIdentitySearchProvider : ISearchProvider
    {
        DoorEventFilter DoorEventFilter { get; set; }
        bool ShouldShowOnlyAnalyticResults { get; set; }

        bool HasNextPage { get; }
        bool HasPreviousPage { get; }

        Task NextPage();
        Task PreviousPage();

        uint NumResultsCap { get; }
    }
}
