namespace GuiClr.Controls
{
    /// <summary>
    /// The texts a TimePicker shows for each part of its time.
    /// </summary>
    public class TimeElements
    {
        public string Hour { get; set; }
        public string Minute { get; set; }
        public string Second { get; set; }
        public string Millisecond { get; set; }
        public string AmPm { get; set; }
    }
}
