/*
 * Start takes only a link name and returns nothing, so callers see no result.
 */
namespace GuiClr.App
{
  public interface IOpenLinkProxy
  {
    void Start(string linkName);
  }
}
