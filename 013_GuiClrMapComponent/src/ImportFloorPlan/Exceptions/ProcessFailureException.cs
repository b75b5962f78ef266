/*
 * Signals that parsed file data could not become map data.
 */
using System;

namespace GuiClr.MapComponent.ImportFloorPlan.Exceptions
{
    public class ProcessFailureException : Exception
    {
        public ProcessFailureException(string message = "") : base(message) { }
    }
}
