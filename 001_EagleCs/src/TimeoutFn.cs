/*
 * Declares the parameterless callback that ITask.CreateTimer takes for timer expiry.
 */
namespace EagleCs
{
  public delegate void TimeoutFn();
}
