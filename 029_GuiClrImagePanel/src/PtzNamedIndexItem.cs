namespace GuiClr.ImagePanel
{
    /// <summary>
    /// A named PTZ preset, pattern, tour or auxiliary entry of the PTZ panel's lists; index -1 is the list's caption.
    /// </summary>
    public class PtzNamedIndexItem
    {
        public PtzNamedIndexItem(string name, int index)
        {
            Name = name;
            Index = index;
        }

        public string Name { get; }

        public int Index { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
