namespace GuiClr.Conv
{
    /// <summary>
    /// The DateTimeFormatter method that DateTimeConverter formats with, by name.
    /// </summary>
    public enum DateTimeConversion
    {
        DayAndTime
    }
}
