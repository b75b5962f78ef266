/*
 * Describes one swatch in the drawing tool's brush gallery: its brush, a tooltip and whether a
 * marker is shown. CustomBrush notifies only on change, while GalleryItemToolTip notifies on every
 * assignment. IsMarkerVisible is set by the constructor but is a plain auto-property, so changing
 * it later raises no notification.
 */
using Telerik.Windows.Controls;
using System.Windows.Media;

namespace GuiClr.ViewWindow.Export.DrawingTool
{
    public class GalleryItemViewModel : ViewModelBase
    {
        public GalleryItemViewModel(bool markerVisible)
        {
            IsMarkerVisible = markerVisible;
        }

        public Brush CustomBrush
        {
            get => m_customBrush;
            set
            {
                if (m_customBrush != value)
                {
                    m_customBrush = value;
                    OnPropertyChanged(nameof(CustomBrush));
                }
            }
        }

        public bool IsMarkerVisible { get; set; }

        public string GalleryItemToolTip
        {
            get { return m_galleryItemTooltip; }
            set
            {
                m_galleryItemTooltip = value;
                OnPropertyChanged(nameof(GalleryItemToolTip));
            }
        }

        private Brush m_customBrush;
        private string m_galleryItemTooltip;
    }
}
