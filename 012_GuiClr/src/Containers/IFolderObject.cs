namespace GuiClr.Containers
{
    /// <summary>
    /// A tree node that only groups others (a folder): removing it keeps its children.
    /// </summary>
    public interface IFolderObject : IHierarchicalObject
    {
    }
}
