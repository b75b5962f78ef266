/*
 * Declares a region-of-interest shape whose transforms (aspect-ratio correction, clipping to the
 * unit square, expansion, moving into bounds) each return an IRoiGeometry, so calls can be
 * chained.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using Eagle;
using Point = System.Windows.Point;

namespace GuiClr.App
{
  public interface IRoiGeometry
  {
    /// <summary>
    /// IndexerName changes only the name other .NET languages see for this indexer (NativePtr
    /// instead of Item); C# callers still index it with square brackets.
    /// </summary>
    [IndexerName( "NativePtr" )]
    unsafe NativeLayouts.RecordDawn* this[NativeLayouts.RecordDawn* p] { get; }

    Rect BoundingRectangle { get; }

    [return: MarshalAs( UnmanagedType.U1 )]
    bool IsRoughlyEqualTo( IRoiGeometry other, double threshold );

    IRoiGeometry AspectRatioCorrectRoi( Rect sourceDisplay, Size requestedSize );

    IRoiGeometry ClipToUnit();

    IRoiGeometry ExpandBy( double dx, double dy );

    IRoiGeometry MoveIntoBounds( Rect bounds );
  }
}
