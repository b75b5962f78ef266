/*
 * Declares the parameterless callback delegate that ITask.Invoke accepts to run.
 */
namespace EagleCs
{
  public delegate void InvokeFn();
}
