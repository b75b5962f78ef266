namespace GuiClr.ViewWindow
{
    /// <summary>
    /// A language offered in the client settings: its display name and the locale code the
    /// settings store (empty for automatic detection).
    /// </summary>
    public class LocaleInfoItem
    {
        public LocaleInfoItem(string name, string code)
        {
            Name = name;
            Code = code;
        }

        public string Name { get; }

        public string Code { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
