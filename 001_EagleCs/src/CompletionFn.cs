/*
 * Declares callback delegates for signalling completion and for reporting an exception.
 */
namespace EagleCs
{
  public delegate void CompletionFn();
  public delegate void ExceptionFn(System.Exception e);
}
