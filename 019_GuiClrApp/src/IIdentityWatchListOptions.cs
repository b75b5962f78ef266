/*
 * Declares a closable form exposing a chosen face and its target watch list.
 */
using GuiClr.Controls;

namespace GuiClr.App
{
    public interface IIdentityWatchListOptions : IClosable
    {
        IdentityFace Face { get; }
        IdentityWatchList TargetWatchList { get; }
    }
}
