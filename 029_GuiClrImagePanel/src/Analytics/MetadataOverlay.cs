using System;
using System.Windows;
using EagleCs;
using EagleClr;
using GuiClr.App;
using GuiClr.Geometry;

namespace GuiClr.ImagePanel.Analytics
{
    /// <summary>
    /// Base for overlays that follow the panel's metadata and map analytics coordinates into the
    /// view through m_transform.
    /// </summary>
    public abstract class MetadataOverlay : ProxyBase, IMetadataOverlay
    {
        private static Logger ms_logger = new Logger(typeof(MetadataOverlay).ToString());

        protected IMetadata m_metadata;
        protected Size m_viewSize;
        protected ITransform m_transform;
        private bool m_bHandleMetadataUpdates;
        
        public MetadataOverlay(IImagePanel imagePanel)
        {
            ParentImagePanel = imagePanel;
            this.HandleMetadataUpdates(true);
        }

        
        public IImagePanel ParentImagePanel { get; }

        public virtual Size ViewSize
        {
            get => m_viewSize;
            set
            {
                m_viewSize = value;
                // Before any metadata has arrived there is no transform. It is built on the first
                // metadata change, using the stored size.
                if (m_metadata != null)
                {
                    m_transform = new RectilinearTransform(m_metadata.AnalyticsBounds.Size,
                        m_metadata.SourceRoi,
                        m_metadata.InputRoi,
                        m_metadata.ImageRotation,
                        value);
                    if (m_metadata.Yaw != null && m_metadata.Pitch != null && m_metadata.Roll != null && m_metadata.DiagonalFov != null)
                    {
                        m_transform = new FisheyeTransform(
                            m_metadata.DiagonalFov.Value,
                            -m_metadata.Yaw.Value,
                            -m_metadata.Pitch.Value,
                            -m_metadata.Roll.Value,
                            m_metadata.AnalyticsBounds.Size,
                            m_metadata.OutputRoi.Size,
                            value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The flag keeps the handler from being subscribed twice, or removed when it was never
        /// added.
        /// </summary>
        public void HandleMetadataUpdates(bool bHandleUpdates)
        {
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

            if (updateTransform)
            {
                m_transform = new RectilinearTransform(newMetadata.AnalyticsBounds.Size,
                    newMetadata.SourceRoi,
                    newMetadata.InputRoi,
                    newMetadata.ImageRotation,
                    ViewSize);
            }

            // When yaw, pitch, roll and field of view are all present, a fisheye transform
            // replaces the rectilinear one. The angles are negated.
            if (newMetadata.Yaw != null && newMetadata.Pitch != null && newMetadata.Roll != null && newMetadata.DiagonalFov != null)
            {
                m_transform = new FisheyeTransform(
                    newMetadata.DiagonalFov.Value,
                    -newMetadata.Yaw.Value,
                    -newMetadata.Pitch.Value,
                    -newMetadata.Roll.Value,
                    newMetadata.AnalyticsBounds.Size,
                    newMetadata.OutputRoi.Size, 
                    ViewSize);
            }
            
            // m_metadata is set last, so the comparison above still sees the previous metadata.
            m_metadata = newMetadata;
        }
    }
}
