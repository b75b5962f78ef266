/*
 * Internal callback that takes a native Eagle.Uuid pointer and an int error.
 */
namespace GuiClr
{
    internal unsafe delegate void UuidErrorHandler(Eagle.Uuid* uuid, int error);
}
