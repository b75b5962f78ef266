/*
 * Result item that loads its image through a given ISearchImageRequestor.
 */
using System;
using System.Threading.Tasks;

namespace GuiClr.Search.Thumbnails
{
    public interface IProfileResultItem : IDisposable
    {
        Task LoadImageAsync(ISearchImageRequestor imageRequestor);
    }
}
