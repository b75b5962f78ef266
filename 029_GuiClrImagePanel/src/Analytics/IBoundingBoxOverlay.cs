using GuiClr.App;
using System.Collections.Generic;
using System.Windows;

namespace GuiClr.ImagePanel.Analytics
{
    /// <summary>
    /// IBoundingBoxOverlay interface.
    /// </summary>
    public interface IBoundingBoxOverlay : IMetadataOverlay
    {
        /// <summary>
        /// Raised when the bounding box selection changes.
        /// </summary>
        event BoundingBoxSelectionChangedEventHandler BoundingBoxSelectionChanged;

        /// <summary>
        /// Raised when the anomaly visibility changes.
        /// </summary>
        event AnomalyVisiblityChangedEventHandler AnomalyVisibilityChanged;

        /// <summary>
        /// Raised when the bounding boxes data change or the transforms are changed.
        /// </summary>
        event BoundingBoxesChangedEventHandler BoundingBoxesChanged;

        /// <summary>
        /// Gets or sets the position of the mouse on the overlay.
        /// </summary>
        Point MousePosition { get; set; }

        /// <summary>
        /// Gets or sets whether to draw the classified object detection boxes.
        /// </summary>
        bool DisplayClassifiedObjects { get; set; }

        /// <summary>
        /// Gets or sets whether or not to forcibly display classified object confidences.
        /// </summary>
        bool ForceDisplayClassifiedObjectConfidences { get; set; }

        /// <summary>
        /// Gets or sets the highlighted objects by object identifier.
        /// </summary>
        Dictionary<uint, ClassifiedObjectBoundingBoxColor> HighlightedObjectIds { get; set; }

        /// <summary>
        /// Gets or sets whether or not to show only highlighted bounding boxes.
        /// </summary>
        bool ShowOnlyHighlightedBoxes { get; set; }

        /// <summary>
        /// Gets or sets object ID to zoom on (for the teach by example editor).
        /// </summary>
        uint ZoomOnObjectId { get; set; }

        /// <summary>
        /// Gets or sets object highlight confidence (for the teach by example editor).
        /// </summary>
        double ClassifiedObjectHighlightConfidence { get; set; }

        /// <summary>
        /// The chip bounding boxes.
        /// </summary>
        IEnumerable<ChipBoundingBoxInfo> ChipBoundingBoxInfos { get; set; }

        /// <summary>
        /// The objects selected types.
        /// </summary>
        AnalyticObjectTypes ClassifiedObjectSelectedTypes { get; set; }

        /// <summary>
        /// The objects selected sub types.
        /// </summary>
        AnalyticObjectSubtypes ClassifiedObjectSelectedSubtypes { get; set; }

        /// <summary>
        /// Gets whether or not the debug overlay is displayed.
        /// </summary>
        bool IsDebugOverlayEnabled { get; }

        /// <summary>
        /// The parent image panel.
        /// </summary>
        IImagePanel ParentImagePanel { get; }

        /// <summary>
        /// The bounding box context menu.
        /// </summary>
        IBoundingBoxContextMenu ContextMenu { get; }

        /// <summary>
        /// Hides a classified object box.
        /// </summary>
        /// <param name="boundingBoxInfo">BoundingBoxInfo to hide.</param>
        bool HideClassifiedObjectBoundingBox(ClassifiedObjectBoundingBoxInfo boundingBoxInfo);
    }
}
