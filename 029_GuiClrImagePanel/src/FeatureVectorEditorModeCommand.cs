/*
 * A command that sets the overlay's Mode to one fixed mode when run, and watches ModeProperty so
 * Selected is true only while the overlay is in that mode.
 */
using System.Windows.Media;

namespace GuiClr.ImagePanel
{
    class FeatureVectorEditorModeCommand : Command
    {
        public FeatureVectorEditorModeCommand(FeatureVectorEditorMode mode, FeatureVectorEditorOverlay overlay, DrawingGroup vector) : base(action: () => overlay.Mode = mode, vector: vector)
        {
            m_notifier = new PropertyChangeNotifier(propertySource: overlay, property: FeatureVectorEditorOverlay.ModeProperty);
            m_notifier.ValueChanged += (e, s) => Selected = overlay.Mode == mode;
        }

        private PropertyChangeNotifier m_notifier;
    }
}
