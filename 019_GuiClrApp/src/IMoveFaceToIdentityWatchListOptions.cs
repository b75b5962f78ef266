/*
 * Closable options that expose a target identity watch list.
 */
using GuiClr.Controls;

namespace GuiClr.App
{
  public interface IMoveFaceToIdentityWatchListOptions : IClosable
  {
    IdentityWatchList TargetWatchList{ get; }
  }
}
