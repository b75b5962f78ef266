/*
 * Access mode passed to IDirectoryAttribute.Register: either Read or ReadWrite.
 */
namespace GuiClr.Directory
{
    public enum AttributeType
    {
        Read, ReadWrite
    }
}
