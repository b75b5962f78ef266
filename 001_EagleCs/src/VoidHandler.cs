/*
 * Declares a general-purpose parameterless callback delegate with no return value.
 */
namespace EagleCs
{
  public delegate void VoidHandler();
}
