/*
 * Builds face match alert panels from one set of services injected at construction. Each Create
 * call makes a new FaceMatchAlertPanel for the given alert and passes it those services along with
 * the factory itself.
 */
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.ImagePanel;
using GuiClr.Rpc;
using GuiClr.Search;

namespace GuiClr.ViewWindow
{
    public class FaceMatchAlertPanelFactory : IFaceMatchAlertPanelFactory
    {
        private readonly IDispatcherService m_dispatcherService;
        private readonly IDragDropService m_dragDropService;
        private readonly IFaceWatchListManager m_faceWatchListManager;
        private readonly IFocusService m_focusService;
        private readonly IImagePanelFactory m_imagePanelFactory;
        private readonly ISearchImageRequestor m_searchImageRequestor;
        private readonly ISelectionManager m_selectionManager;
        private readonly IWindowLogicService m_windowLogicService;

        /// <summary>
        /// The services are stored without null checks and the same references go to every panel
        /// this factory creates.
        /// </summary>
        public FaceMatchAlertPanelFactory( IFaceWatchListManager faceWatchListManager, IDispatcherService dispatchService, IDragDropService dragDropService, IFocusService focusService, IImagePanelFactory imagePanelFactory,
            ISearchImageRequestor searchImageRequestor, ISelectionManager selectionManager, IWindowLogicService windowLogicService )
        {
            m_faceWatchListManager = faceWatchListManager;
            m_dispatcherService = dispatchService;
            m_dragDropService = dragDropService;
            m_focusService = focusService;
            m_imagePanelFactory = imagePanelFactory;
            m_searchImageRequestor = searchImageRequestor;
            m_selectionManager = selectionManager;
            m_windowLogicService = windowLogicService;
        }

        public IChildPanel Create( IFaceMatchPanelAlert faceMatchPanelAlert )
        {
            // The argument order differs from the constructor's. The dispatcher, drag-drop service
            // and this factory come before the alert, and the watch list manager comes first.
            return new FaceMatchAlertPanel( m_faceWatchListManager, m_dispatcherService, m_dragDropService, this, faceMatchPanelAlert, m_focusService, m_imagePanelFactory, m_searchImageRequestor, m_selectionManager, m_windowLogicService );
        }
    }
}
