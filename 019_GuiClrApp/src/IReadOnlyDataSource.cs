/*
 * A reference-counted data source that exposes an Error and has a separate Initialize step.
 */
using EagleClr;

namespace GuiClr.App
{
  public interface IReadOnlyDataSource
  {
    Error Error { get; }
    int IncreaseRefCount();
    void DecreaseRefCount();
    void Initialize();
  }
}
