/*
 * Signals that adding buildings or their level blobs to a cluster failed.
 */
using System;

namespace GuiClr.MapComponent.ImportFloorPlan.Exceptions
{
    public class ClusterAddBuildingException : Exception
    {
        public ClusterAddBuildingException(string message = "") : base(message)
        {
                
        }
    }
}
