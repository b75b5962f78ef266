using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Imaging;
using GuiClr.App.Clips;
using GuiClr.App.Export.Formats;
using GuiClr.SavedViews;

namespace GuiClr.App.Export.Preview
{
    /// <summary>
    /// Represents preview-level export options that correlate to view container access
    /// </summary>
    /// <remarks>
    /// This is in addition to IFormat, which represents format-level export options that must have some sort of interaction with the users but are
    /// not required for view container access.
    /// 
    /// Exporting is somewhat of a niche since we can't enforce all ImageOverlay types and all flags within them and it
    /// may need to add a generic Property that represents a global flag
    ///      e.g.: if IsAdded -> Flag1, if IsRemoved -> Flag2 as opposed to something like DisplayName -> Flag3
    /// </remarks>
    public interface IPreviewOptions : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Setting the ratio changes InputRoi; see IExport.SyncInputRoi.
        /// </summary>
        double AspectRatio { get; set; }

        /// <summary>
        /// Ids of objects to blur in the export.
        /// </summary>
        IList<uint> BlurringObjectIDs { get; set; }

        IDisplayAdjustmentProxy DisplayAdjustment { get; set; }

        Rect DisplayResolution { get; set; }

        /// <summary>
        /// A region of the source image, with the same meaning as IExport.InputRoi.
        /// </summary>
        Rect InputRoi { get; set; }

        bool IsDewarpingAvailable { get; set; }

        /// <summary>
        /// A flag set, so ToggleOverlay adds or removes one flag without touching the others.
        /// </summary>
        ImageOverlayTypes Overlays { get; set; }
		
		PanelRoi PanelRoi { get; set; }

        /// <summary>
        /// Applied to the output image.
        /// </summary>
        Rotation Rotation { get; set; }

        bool ShowClientSettingsOverlays { get; set; }

        bool ShouldShowDrawingToggle { get; set; }

        /// <summary>
        /// The format that owns these options, taken as read-only from here.
        /// </summary>
        IFormat Format { get; }

        void ToggleOverlay(ImageOverlayTypes overlay, bool isAdded);

        IExportClip GetReferenceClip();

        void OnSelection();
    }
}
