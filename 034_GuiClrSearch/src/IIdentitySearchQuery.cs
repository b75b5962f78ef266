/*
 * A single disposable identity search that returns door event results and takes a cancellation
 * token.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GuiClr.Search
{
    public interface IIdentitySearchQuery : IDisposable
    {
        Task<IEnumerable<ISearchResultDoorEvent>> Search(CancellationToken cancellationToken);
    }
}
