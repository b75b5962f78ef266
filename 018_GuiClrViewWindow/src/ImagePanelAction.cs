/*
 * Base class for keyboard actions that work on the selected image panel. Its selection property
 * returns the panel only when it is an active image panel, and each read also sets ZoomSpeed from
 * the root device's manufacturer. CanExecute and Execute both read that property, so ZoomSpeed
 * reflects the latest selection check. Subclasses that override Execute(ImagePanel) always get a
 * non-null panel from the parameterless Execute.
 */
using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow 
{
    internal class ImagePanelAction : InputAction
    {

        /////////////////////////////////////////////////////////////////////////
        protected float ZoomSpeed { get; private set; } = mk_zoomSpeedNonGalrarel;

        /////////////////////////////////////////////////////////////////////////
        protected ImagePanelAction()
        {
        }

        /////////////////////////////////////////////////////////////////////////
        protected ImagePanel.ImagePanel SelectedImagePanel_
        {
            // Every read rewrites ZoomSpeed, so a subclass should read ZoomSpeed only after this
            // property has been evaluated for the current selection.
            get
            {
                IChildPanel selectedPanel = GuiManager.Instance.SelectionManager.SelectedPanel;

                // No selection and a non-image selection both return null and reset the zoom speed
                // to 0.5.
                if( null == selectedPanel
                ||  !( selectedPanel is ImagePanel.ImagePanel ) )
                {
                    ZoomSpeed = mk_zoomSpeedNonGalrarel;
                    return null;
                }

                ImagePanel.ImagePanel imagePanel = (ImagePanel.ImagePanel)selectedPanel;

                // An inactive image panel is treated the same as no selection.
                if( !imagePanel.Active )
                {
                    ZoomSpeed = mk_zoomSpeedNonGalrarel;
                    return null;
                }

                // A panel without a device id has no root to look up, so it keeps the 0.5 speed.
                IRootInfo root = null == imagePanel.DeviceId ? null : GuiManager.Instance.SystemCatalog.GetRoot( imagePanel.DeviceId.ToRootDeviceGid );
                // Root devices whose manufacturer starts with "Galrarel" zoom at 1.0; all others,
                // and panels with no device, zoom at 0.5.
                ZoomSpeed = null != root && root.Manufacturer.StartsWith("Galrarel") ? mk_zoomSpeedGalrarel : mk_zoomSpeedNonGalrarel;

                return imagePanel;
            }
        }

        /////////////////////////////////////////////////////////////////////////
        public override bool CanExecute()
        {
	        // Selected child panel must be a real image panel.
            return null != SelectedImagePanel_;
        }

        /////////////////////////////////////////////////////////////////////////
        public override void Execute()
        {
	        ImagePanel.ImagePanel imagePanel = SelectedImagePanel_;

            if( null != imagePanel )
            {
                Execute(imagePanel);
            }
        }

        /////////////////////////////////////////////////////////////////////////
        virtual public void Execute( ImagePanel.ImagePanel imagePanel )
        {
        }

        /// <summary>
        /// ImagePanelStartZoomAction multiplies these speeds by its plus-or-minus-one zoom
        /// direction.
        /// </summary>
        private static readonly float mk_zoomSpeedGalrarel = 1.0f;
        private static readonly float mk_zoomSpeedNonGalrarel = 0.5f;
    }
}
