namespace GuiClr.App.ExceptionHandler
{
    using System;
    /// <summary>
    /// A ShowStopperException should be thrown for exceptions that should trigger an Exception Handler UI.
    /// The user should simply restart the application.
    /// </summary>
    public class ShowStopperException : Exception
    {
        public ShowStopperException()
            : base()
        {
        }

        public ShowStopperException(string message)
            : base(message)
        {
        }

        public ShowStopperException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
