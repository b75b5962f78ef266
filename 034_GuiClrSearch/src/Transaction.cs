namespace GuiClr.App
{
    /// <summary>
    /// The point-of-sale transaction a POS search result was found in, as the search engine hands
    /// it to SearchResultFactory; the search panels carry it with the result and read nothing from
    /// it (they show the text source and the times).
    /// </summary>
    public class Transaction
    {
    }
}
