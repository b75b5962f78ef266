namespace GuiClr.App
{
    /// <summary>
    /// A desktop alert (toast) that the alert manager shows.
    /// </summary>
    public interface IAlert
    {
    }
}
