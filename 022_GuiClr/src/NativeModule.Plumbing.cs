/// <summary>
/// The allocation plumbing 022's native handles call (ModelViewBase, ViewModelBase,
/// PanelRequestViewMgmt): a zeroed block from the process heap, freed by delete.
/// </summary>
internal unsafe partial class NativeModule
{
    internal static void* @new(ulong size) => Module1.@new(size);

    internal static void delete(void* p) => NativeMethods.delete(p, 0);
}
