using System.ComponentModel;

namespace GuiClr.Search
{
    /// <summary>
    /// Interface that represents an object that has a selected state that changes when 
    /// the user draws a region, and can also be set by the program for display purposes.
    /// </summary>
    public interface IFacetRegion
    {
        /// <summary>
        /// Set both by the user drawing a region and by the program for display, so listeners
        /// cannot tell which.
        /// </summary>
        bool IsSelected { get; set; }
        event PropertyChangedEventHandler PropertyChanged;
    }
}
