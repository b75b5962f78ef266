namespace GuiClr.App
{
    public class AddPanelOptions
    {
        public AddPanelOptions()
        {
            AddDuplicates = true;
            Sort = false;
        }

        public bool AddDuplicates { get; set; }

        public IChildPanel InitialChildPanel { get; set; }

        public bool Sort { get; set; }
    }
}
