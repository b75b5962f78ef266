/// <summary>
/// Plumbing for the native ids that the Gid wrappers hold: every id is a plain 16-byte value (see
/// NativeMethods), so the typed views of one id are the same block, and releasing an id clears it.
/// </summary>
internal unsafe partial class Module1
{
}
