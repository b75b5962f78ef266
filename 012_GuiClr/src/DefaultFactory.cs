/*
 * Hands out a new instance on each Create call by invoking the type's parameterless constructor.
 */
namespace GuiClr
{
  [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
  public class DefaultFactory<TInstance> : IFactory<TInstance>
    where TInstance : new()
  {
    public TInstance Create()
    {
      return new TInstance();
    }
  }
}
