/*
 * A resource value held as text with an over-capacity flag; implementers must also provide
 * IComparable.
 */
using System;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsEntityResource : IComparable
    {
        string ResourceValue { get; set; }
        bool IsOverCapacity { get; set; }  
    }
}
