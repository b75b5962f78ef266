/*
 * Runs identity searches for a list of door events; the token source is optional, and Cancel stops
 * them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GuiClr.App;

namespace GuiClr.Search
{
    public interface IIdentitySearchQueries : IDisposable
    {
        Task<List<ISearchResultDoorEvent>> Search(IList<IDoorEventInfo> toList, CancellationTokenSource cancellationTokenSource = null);
        void Cancel();
    }
}
