/*
 * Provides a base panel for overlays drawn over an image panel. It follows the parent's metadata
 * and overlay changes and keeps TransformMatrix, which maps analytics-bounds coordinates to the
 * rendered panel, redrawing when either changes. Subclasses decide through IsRedrawRequired_
 * whether other metadata changes need a redraw, and they draw in RenderOverlay_, which the sealed
 * OnRender calls after setting aliased edges. The matrix is rebuilt on geometry-relevant metadata
 * changes and on resize. Dispose releases any mouse capture and cursor clip and unsubscribes from
 * the parent.
 */
using System;
using System.Windows;
using System.Windows.Media;
using GuiClr.App;
using GuiClr.Utils;
using EagleClr;
using GuiClr.Win32;

namespace GuiClr.ImagePanel
{
    public abstract partial class MotionOverlay : InputPassthroughPanel, IDisposable
    {
        private static Logger ms_logger = new Logger("GuiClr.ImagePanel.MotionOverlay");

        public DeviceGid Device { get { return ((ParentImagePanel != null) ? ParentImagePanel.DeviceId : null); } }
        protected IImagePanel ParentImagePanel { get; private set; }
        protected IMetadata Metadata { get; private set; }

        // used to support transforming from coordinates where the underlying objects
        // were defined, to coordinates as presented in the image panel
        protected System.Windows.Media.Matrix TransformMatrix { get; set; }

        protected MotionOverlay(IImagePanel imagePanel)
        {
            ParentImagePanel = imagePanel;
            Loaded += OnLoaded_;
            // Keeps overlay drawing from spilling outside the panel's area.
            ClipToBounds = true;
            if (ParentImagePanel != null) {
                ParentImagePanel.MetadataChanged += OnMetadataChanged_;
                ParentImagePanel.OverlaysChanged += OnParentOverlaysChanged_;
            }
        }

        // subclasses can determine whether or not a matrix needs to be applied to coordinates
        // that they are instructed to draw based on the new metadata.  They can also request
        // a redraw during the same time, both are handled in the same way.
        protected abstract Boolean IsRedrawRequired_(IMetadata newMetadata);

        public virtual void Dispose()
        {
            if (IsMouseCaptured) {
                ReleaseMouseCapture();
                // Passing IntPtr.Zero to ClipCursor lets the cursor move anywhere again, undoing
                // any clip made while the mouse was captured.
                User32.ClipCursor(IntPtr.Zero);
            }

            if (ParentImagePanel != null) {
                ParentImagePanel.MetadataChanged -= OnMetadataChanged_;
                ParentImagePanel.OverlaysChanged -= OnParentOverlaysChanged_;
                ParentImagePanel = null;
            }

            if (Metadata != null)
                Metadata = null;

            Loaded -= OnLoaded_;
        }

        #region Overriden methods

        /// <summary>
        /// Sealed so that every subclass draws through RenderOverlay_ with aliased edges.
        /// </summary>
        protected sealed override void OnRender(System.Windows.Media.DrawingContext dc)
        {
            base.OnRender(dc);
            System.Windows.Media.RenderOptions.SetEdgeMode(this, EdgeMode.Aliased);
            RenderOverlay_(dc);
        }

        protected virtual void RenderOverlay_(System.Windows.Media.DrawingContext dc) { }

        #endregion

        #region Event handlers

        private void OnMetadataChanged_(IMetadata newMetadata)
        {
            Boolean isUpdateRequiredOnMetadata = false;
            if (Metadata != null) {
                // Only a change in input ROI, rotation or analytics bounds counts as a geometry
                // change, and the first metadata received always counts as one.
                if (!Metadata.InputRoi.Equals(newMetadata.InputRoi) ||
                    !Metadata.ImageRotation.Equals(newMetadata.ImageRotation) ||
                    !Metadata.AnalyticsBounds.Equals(newMetadata.AnalyticsBounds)) {
                    isUpdateRequiredOnMetadata = true;
                }
            }
            else {
                isUpdateRequiredOnMetadata = true;
            }

            if (isUpdateRequiredOnMetadata) {
                UpdateMatrix_(newMetadata);
                InvalidateArrange();
            }

            // Because of short-circuiting, IsRedrawRequired_ is asked only when the geometry did
            // not change.
            if (isUpdateRequiredOnMetadata || IsRedrawRequired_(newMetadata))
                InvalidateVisual();

            // Stored after the subclass check, so IsRedrawRequired_ can compare against the
            // previous Metadata, while OnMetadataUpdated_ then sees the new one.
            Metadata = newMetadata;
            OnMetadataUpdated_();
        }

        protected virtual void OnMetadataUpdated_() { }

        /// <summary>
        /// The matrix depends on RenderSize, which is why OnRenderSizeChanged rebuilds it as well.
        /// </summary>
        protected virtual void UpdateMatrix_(IMetadata newMetadata)
        {
            TransformMatrix = MatrixOps.CreateTransformMatrix(
                newMetadata.AnalyticsBounds.Size,
                new Rect(newMetadata.AnalyticsBounds.Size),
                newMetadata.SourceRoi.Size,
                newMetadata.SourceRoi,
                RenderSize,
                newMetadata.InputRoi,
                newMetadata.ImageRotation);
        }

        private void OnLoaded_(object sender, RoutedEventArgs e) { OnOverlayLoaded_(); }

        protected virtual void OnOverlayLoaded_() { }

        private void OnParentOverlaysChanged_() { InvalidateVisual(); }

        #endregion

        #region Auxiliary Methods

        protected override void OnRenderSizeChanged(SizeChangedInfo info)
        {
            base.OnRenderSizeChanged(info);
            // Before any metadata arrives there is nothing to map, so only a redraw is requested.
            if (Metadata != null)
                UpdateMatrix_(Metadata);
            InvalidateVisual();
        }

        #endregion
    }
}
