/*
 * Shared base for overlays that map analytics metadata onto the image panel's view. It keeps the
 * latest metadata, the view size and a transform built from both. When the metadata carries all
 * four camera values it builds a fisheye transform, otherwise a rectilinear one. Subclasses
 * override OnMetadataChanged_ or ViewSize, call the base first, and then read m_metadata and
 * m_transform.
 */
using System;
using System.Windows;
using EagleCs;
using EagleClr;
using GuiClr.App;
using GuiClr.Geometry;

namespace GuiClr.ImagePanel.Analytics
{
    public abstract class MetadataOverlay : ProxyBase, IMetadataOverlay
    {
        private static Logger ms_logger = new Logger(typeof(MetadataOverlay).ToString());

        /// <summary>
        /// m_transform stays null until metadata arrives, because it is only built once metadata is
        /// present.
        /// </summary>
        protected IMetadata m_metadata;
        protected Size m_viewSize;
        protected ITransform m_transform;
        private bool m_bHandleMetadataUpdates;
        
        public MetadataOverlay(IImagePanel imagePanel)
        {
            ParentImagePanel = imagePanel;
            // Subscription starts in the constructor, so ParentImagePanel must not be null.
            this.HandleMetadataUpdates(true);
        }

        
        public IImagePanel ParentImagePanel { get; }

        public virtual Size ViewSize
        {
            get => m_viewSize;
            set
            {
                m_viewSize = value;
                // Before any metadata arrives, the size is only stored; the first metadata then
                // builds the transform using this stored size.
                if (m_metadata != null)
                {
                    m_transform = CreateTransform_(m_metadata, value);
                }
            }
        }
        
        public void HandleMetadataUpdates(bool bHandleUpdates)
        {
            // Subscribes or unsubscribes only when the state actually changes, so repeated calls
            // with the same value never add a second handler.
            if (bHandleUpdates && !m_bHandleMetadataUpdates)
            {
                this.ParentImagePanel.MetadataChanged += OnMetadataChanged_;
            }
            else if (!bHandleUpdates && m_bHandleMetadataUpdates)
            {
                this.ParentImagePanel.MetadataChanged -= OnMetadataChanged_;
            }

            m_bHandleMetadataUpdates = bHandleUpdates;
        }

        protected virtual void OnMetadataChanged_(IMetadata newMetadata)
        {
            bool updateTransform = false;

            // The first metadata always builds a transform.
            if (m_metadata != null)
            {
                // A SourceRoi change alone also rebuilds the transform, since the
                // transform is built from it.
                if (!m_metadata.InputRoi.Equals(newMetadata.InputRoi) || !m_metadata.SourceRoi.Equals(newMetadata.SourceRoi) || !m_metadata.ImageRotation.Equals(newMetadata.ImageRotation) || !m_metadata.AnalyticsBounds.Equals(newMetadata.AnalyticsBounds) || m_transform is FisheyeTransform)
                {
                    updateTransform = true;
                }
            }
            else
            {
                updateTransform = true;
            }

            // A fisheye transform is rebuilt for every metadata change.
            if (updateTransform || HasFisheyeView_(newMetadata))
            {
                m_transform = CreateTransform_(newMetadata, ViewSize);
            }
            
            // Stored last so that the comparisons above still see the previous metadata.
            m_metadata = newMetadata;
        }

        /// <summary>
        /// Fisheye needs all four values; for example, with Roll missing, the rectilinear transform
        /// is used.
        /// </summary>
        private static bool HasFisheyeView_(IMetadata metadata)
        {
            return metadata.Yaw != null && metadata.Pitch != null && metadata.Roll != null && metadata.DiagonalFov != null;
        }

        /// <summary>
        /// When yaw, pitch, roll and field of view are all present, a fisheye transform is built
        /// instead of the rectilinear one. The angles are negated.
        /// </summary>
        private static ITransform CreateTransform_(IMetadata metadata, Size viewSize)
        {
            if (HasFisheyeView_(metadata))
            {
                return new FisheyeTransform(
                    metadata.DiagonalFov.Value,
                    -metadata.Yaw.Value,
                    -metadata.Pitch.Value,
                    -metadata.Roll.Value,
                    metadata.AnalyticsBounds.Size,
                    metadata.OutputRoi.Size,
                    viewSize);
            }

            // The rectilinear transform uses the analytics bounds size, both regions of interest
            // and the image rotation, while the fisheye one uses the output region size instead.
            return new RectilinearTransform(metadata.AnalyticsBounds.Size,
                metadata.SourceRoi,
                metadata.InputRoi,
                metadata.ImageRotation,
                viewSize);
        }
    }
}
