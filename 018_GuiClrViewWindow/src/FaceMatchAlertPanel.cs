using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using EagleClr;
using GuiClr;
using GuiClr.App;
using GuiClr.App.Search;
using GuiClr.Commands;
using GuiClr.Controls;
using GuiClr.ImagePanel;
using GuiClr.Search;
using GuiClr.SavedViews;
using AlertAcknowledgeMode = GuiClr.App.ArmedPanelAlertAcknowledgeMode;
using Cursors = System.Windows.Input.Cursors;
using ICommand = System.Windows.Input.ICommand;
using Size = System.Windows.Size;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Wraps a live image panel so that a face watch-list match reads as an alert panel. Most
    /// child-panel state is forwarded to ImagePanel, and the ImagePanel events are re-raised with
    /// this wrapper as the sender.
    /// </summary>
    public class FaceMatchAlertPanel : ProxyBase, IAlertPanel, IDisposable, IChildPanel, IRoiImageRequest, IImageRequest
    {
        #region Attributes

        private readonly IFaceWatchListManager m_faceWatchListManager;

        private readonly IDispatcherService m_dispatcherService;
        private readonly IDragDropService m_dragDropService;
        private readonly IFaceMatchAlertPanelFactory m_faceMatchAlertPanelFactory;
        private readonly IFocusService m_focusService;
        private readonly ISelectionManager m_selectionManager;
        private readonly IWindowLogicService m_windowLogicService;
        private readonly ISearchImageRequestor m_searchImageRequestor;
        /// <summary>
        /// Set through SetValue_ so that bindings are notified. This class never reads it back.
        /// </summary>
        private bool m_imageLoadFailed;
        /// <summary>
        /// True from a single left press until release or until a drag starts. While it is true,
        /// MouseMove_ checks the distance against the drag threshold.
        /// </summary>
        private bool m_mouseDown;
        private byte[] m_referenceImage;
        private IFaceMatchPanelAlert m_faceMatchPanelAlert;
        private ImageSource m_faceImage;

        /// <summary>
        /// World position where a mouse press began.  Used to detect a drag event.
        /// </summary>
        private Point m_mouseDownPosition;

        #endregion

        #region  Construction, Initialization, and Destruction

        /// <summary>
        /// Every dependency must be non-null, and the factory must return an image panel, or the
        /// constructor throws. Event handlers are attached here and detached in Dispose.
        /// </summary>
        public FaceMatchAlertPanel(IFaceWatchListManager faceWatchListManager, IDispatcherService dispatcherService, IDragDropService dragDropService, IFaceMatchAlertPanelFactory faceMatchAlertPanelFactory, IFaceMatchPanelAlert faceMatchPanelAlert, IFocusService focusService, IImagePanelFactory imagePanelFactory, ISearchImageRequestor searchImageRequestor, ISelectionManager selectionManager, IWindowLogicService windowLogicService)
        {
            m_faceWatchListManager = faceWatchListManager ?? throw new ArgumentNullException(nameof(faceWatchListManager));
            // Member variables.
            m_dispatcherService = dispatcherService ?? throw new ArgumentNullException(nameof(dispatcherService));
            m_dragDropService = dragDropService ?? throw new ArgumentNullException(nameof(dragDropService));
            m_faceMatchAlertPanelFactory = faceMatchAlertPanelFactory ?? throw new ArgumentNullException(nameof(faceMatchAlertPanelFactory));
            m_faceMatchPanelAlert = faceMatchPanelAlert ?? throw new ArgumentNullException(nameof(faceMatchPanelAlert));
            m_focusService = focusService ?? throw new ArgumentNullException(nameof(focusService));
            m_selectionManager = selectionManager ?? throw new ArgumentNullException(nameof(selectionManager));
            m_windowLogicService = windowLogicService ?? throw new ArgumentNullException(nameof(windowLogicService));
            m_searchImageRequestor = searchImageRequestor ?? throw new ArgumentNullException(nameof(searchImageRequestor));

            // Member variables.
            ImagePanel = (imagePanelFactory ?? throw new ArgumentNullException(nameof(imagePanelFactory))).Create() ?? throw new ArgumentException(nameof(imagePanelFactory), nameof(IImagePanelFactory.Create));
            ImagePanel.AllowAppearanceSearch = true;
            ImagePanel.DeferFocus = true;

            // Use the first associated device if there is one, otherwise the device of the face match event.
            IEnumerable<DeviceGid> enumerable = faceMatchPanelAlert.AssociatedDevices;
            // An empty AssociatedDevices list is handled like a null one, and the device of the
            // match event is used instead.
            if (enumerable != null && enumerable.Any())
                ImagePanel.DeviceId = enumerable.FirstOrDefault();
            else
                ImagePanel.DeviceId = faceMatchPanelAlert.FaceMatchEvent.DeviceGid;

            // Mouse handling is done by this panel's own commands rather than by the image panel.
            ImagePanel.DisconnectMouseHandlers = true;
            ImagePanel.ShowBorder = false;
            ImagePanel.StreamMode = StreamMode.Live;
            // The alarm state is only shown when the alert requires acknowledgement from the
            // panel.
            ImagePanel.HasAlarm = CanManuallyAcknowledge;

            // AmP doesn't animate when Hot, and never shows a border. Turn off the ImageOverlay bit for Hot animation
            ImagePanel.Overlays &= ~ImageOverlayTypes.Hot;

            // Register for events.
            ImagePanel.ArmedChanged += OnArmedChanged_;
            // Each subscription here must have a matching removal in Dispose. Otherwise the image
            // panel keeps a reference to this object.
            ImagePanel.Closed += OnClosed_;
            ImagePanel.IsMaximizedChanged += OnIsMaximizeChanged_;
            ImagePanel.PreviewClosed += OnPreviewClosed_;
            ImagePanel.StreamModeChanged += OnStreamModeChanged_;

            // Load the image explicitly: if the StreamMode doesn't change (e.g., on the second alarm), the setter won't register the refresh.
            m_searchImageRequestor.LoadImage(this);

            // Load the reference image.
            m_faceWatchListManager.GetFaceWatchListImage(faceMatchPanelAlert.FaceMatchEvent.FaceGid, OnGetFaceWatchListImageResponse_);
        }

        /// <summary>
        /// Only detaches the ImagePanel handlers. The image panel itself is not closed or disposed
        /// here.
        /// </summary>
        public void Dispose()
        {
            ImagePanel.ArmedChanged -= OnArmedChanged_;
            ImagePanel.Closed -= OnClosed_;
            ImagePanel.IsMaximizedChanged -= OnIsMaximizeChanged_;
            ImagePanel.PreviewClosed -= OnPreviewClosed_;
            ImagePanel.StreamModeChanged -= OnStreamModeChanged_;
        }

        #endregion

        #region Public Interface

        #region Properties

        public bool Active
        {
            get => ImagePanel.Active;
            set => ImagePanel.Active = value;
        }

        public bool Armed
        {
            get => ImagePanel.Armed;
            // Goes through SetValue_ so that the image panel's change notification follows the
            // usual path. The public ArmedChanged event is raised from OnArmedChanged_.
            set => SetValue_(ImagePanel, imagePanel => imagePanel.Armed, value);
        }

        /// <summary>
        /// Whether this instance can be acknowledged.
        /// </summary>
        public bool CanManuallyAcknowledge => m_faceMatchPanelAlert.AcknowledgeMode.HasFlag(AlertAcknowledgeMode.RequirePanelAcknowledge);

        /// <summary>
        /// Whether the panel can be maximized.
        /// </summary>
        public bool CanMaximize => ParentViewPanel != null;

        public bool CanSelectPanel
        {
            get => ImagePanel.CanSelectPanel;
            set => ImagePanel.CanSelectPanel = value;
        }

        /// <summary>
        /// Defer the keyboard focus or not.
        /// </summary>
        public bool DeferFocus { set { } }

        /// <summary>
        /// The image panel's own setting is fixed in the constructor, so this setter ignores any
        /// value it is given.
        /// </summary>
        public bool DisconnectMouseHandlers { set { } }

        public bool HasMultipleDevices => false;

        /// <summary>
        /// Whether the image retrieval has failed.
        /// </summary>
        public bool ImageLoadFailed
        {
            // This property is write-only from the point of view of the image request.
            set => SetValue_(ref m_imageLoadFailed, value, nameof(ImageLoadFailed));
        }

        /// <summary>
        /// Determines if the panel is displaying an Alert.
        /// </summary>
        public bool IsEmpty => ImagePanel.IsEmpty;

        /// <summary>
        /// Plain storage. Setting it does not raise a change notification.
        /// </summary>
        public bool IsInView { get; set; }

        public bool IsMaximized
        {
            get
            {
                // Without a parent view nothing can be focused, so the panel reports that it is
                // not maximised.
                if (ParentViewPanel == null)
                    return false;
                else
                    return ParentViewPanel.FocusedPanel == this;
            }
        }

        public bool RegisterWithTracker
        {
            get => ImagePanel.RegisterWithTracker;
            set => ImagePanel.RegisterWithTracker = value;
        }

        public bool Selected
        {
            get => ImagePanel.Selected;
            set => SetValue_(ImagePanel, imagePanel => imagePanel.Selected, value);
        }

        /// <summary>
        /// Whether the border of the widget is visible.
        /// </summary>
        public bool ShowBorder { set { } }

        /// <summary>
        /// Whether or not there should be some overlay decals drawn when thumbnail loading fails.
        /// </summary>
        public bool ShowFailThumbnailLoading => true;

        public byte[] ReferenceImage 
        { 
            get => m_referenceImage; 
            // Only the watch-list image callback sets this. A failed request clears the previous
            // image.
            private set => SetValue_(ref m_referenceImage, value, nameof(ReferenceImage)); 
        }

        // This needs to be exposed in order to make WPF happy about the bindings (don't ask, it does not work if it's not).
        public ICommand AcknowledgeCommand => new GuiClr.Command(() => m_faceMatchPanelAlert.Acknowledge());

        /// <summary>
        /// The mouse is entering the image panel's bounds.
        /// </summary>
        public IDelegateCommand<FrameworkElement, MouseEventArgs> MouseEnterCommand => new DelegateCommand<FrameworkElement, MouseEventArgs>(MouseEnter_);

        /// <summary>
        /// The mouse is leaving the image panel's bounds.
        /// </summary>
        public IDelegateCommand<FrameworkElement, MouseEventArgs> MouseLeaveCommand => new DelegateCommand<FrameworkElement, MouseEventArgs>(MouseLeave_);

        /// <summary>
        /// The whole image panel is receiving the mouse left button down event.
        /// </summary>
        public IDelegateCommand<FrameworkElement, MouseButtonEventArgs> MouseLeftButtonDownCommand => new DelegateCommand<FrameworkElement, MouseButtonEventArgs>(MouseLeftButtonDown_);

        /// <summary>
        /// The whole image panel is receiving the mouse left button up event.
        /// </summary>
        public IDelegateCommand<FrameworkElement, MouseButtonEventArgs> MouseLeftButtonUpCommand => new DelegateCommand<FrameworkElement, MouseButtonEventArgs>(MouseLeftButtonUp_);

        /// <summary>
        /// The mouse is moving across image panel.
        /// </summary>
        public IDelegateCommand<FrameworkElement, MouseEventArgs> MouseMoveCommand => new DelegateCommand<FrameworkElement, MouseEventArgs>(MouseMove_);

        /// <summary>
        /// The whole image panel is receiving the mouse button down event.
        /// </summary>
        public IDelegateCommand<FrameworkElement, MouseButtonEventArgs> PreviewMouseDownCommand => new DelegateCommand<FrameworkElement, MouseButtonEventArgs>(PreviewMouseDown_);

        #endregion

        #region IAlert

        /// <summary>
        /// The bookmarked time of this alert.
        /// </summary>
        public DateTime Timestamp => m_faceMatchPanelAlert.FaceMatchEvent.FaceTime;

        // Device of the alarm.
        public DeviceGid DeviceId => m_faceMatchPanelAlert.FaceMatchEvent.DeviceGid;

        /// <summary>
        /// The text to show in the tooltip when the mouse hovers.
        /// </summary>
        public string LongDescription => m_faceMatchPanelAlert.FaceMatchEvent.LongDescription;

        #endregion

        #region IChildPanel

        /// <summary>
        /// SelectPanel uses the first gid, if there is one, as the selection key.
        /// </summary>
        public IEnumerable<GuiClr.App.Gid> Gids => ImagePanel.Gids;

        public IImagePanel ImagePanel { get; private set; }

        /// <summary>
        /// Holds the face image for the alert.
        /// </summary>
        public ImageSource Image
        {
            get => m_faceImage;
            set => SetValue_(ref m_faceImage, value, nameof(Image));
        }

        /// <summary>
        /// The ROI for this panel.
        /// </summary>
        public IRoiGeometry Roi => m_faceMatchPanelAlert.FaceMatchEvent.FaceRoi;

        public StreamMode StreamMode 
        { 
            get => ImagePanel.StreamMode; 
            set => SetValue_(ImagePanel, imagePanel => imagePanel.StreamMode, value); 
        }

        /// <summary>
        /// The text to show as human readable data on the top left corner of the image in the widget (single image space).
        /// </summary>
        public string CameraName => ImagePanel.CameraName;

        #endregion

        /// <summary>
        /// The description of the identity.
        /// </summary>
        public string IdentityDescription => m_faceMatchPanelAlert.FaceMatchEvent.ShortDescription;

        /// <summary>
        /// The label shown as the decoration inside the widget. If this property is not set, a default is given: alarm mode -> [alarm description], Camera name (if layout has one camera any way).
        /// If set to '', no label will be shown.
        /// </summary>
        public string LabelOverlay
        {
            set => ImagePanel.LabelOverlay = value;
        }

        /// <summary>
        /// The title of this panel.
        /// </summary>
        public string Title => m_faceMatchPanelAlert.Title;

        /// <summary>
        /// The description of the watch list.
        /// </summary>
        public string WatchListDescription => m_faceMatchPanelAlert.FaceMatchEvent.WatchListNames.FirstOrDefault() ?? "";

        #endregion

        public event CancelEventHandler PreviewClosed;
        public event ChildPanelHandler ArmedChanged;
        public event ChildPanelHandler Destroyed
        {
            add => ImagePanel.Destroyed += value;
            remove => ImagePanel.Destroyed -= value;
        }

        public event ChildPanelHandler IsMaximizedChanged;
        public event ChildPanelHandler StreamModeChanged;
        public event EventHandler Closed;

        #region IRoiChanged

        public event VoidHandler InputRoiChanged
        {
            add => ImagePanel.InputRoiChanged += value;
            remove => ImagePanel.InputRoiChanged -= value;
        }

        #endregion

        #region IAlertPanel

        public ITabPanel ParentTabPanel
        {
            get => ImagePanel.ParentTabPanel;
            set => ImagePanel.ParentTabPanel = value;
        }

        public IViewPanel ParentViewPanel
        {
            get => ImagePanel.ParentViewPanel;
            set => ImagePanel.ParentViewPanel = value;
        }

        /// <summary>
        /// The clone wraps the same alert object, so acknowledging it from either panel
        /// acknowledges it for both.
        /// </summary>
        public IChildPanel Clone() => m_faceMatchAlertPanelFactory.Create(m_faceMatchPanelAlert);

        /// <summary>
        /// Closes this panel.
        /// </summary>
        public void Close() => ImagePanel.Close();

        /// <summary>
        /// Loads data into this child panel using the <see cref="ChildPanel"/> protobuf.
        /// </summary>
        /// <param name="panel"></param>
        public void LoadData(GuiClr.SavedViews.ChildPanel panel) => ImagePanel.LoadData(panel);

        /// <summary>
        /// Saves data from this child panel into the <see cref="ChildPanel"/> protobuf.
        /// </summary>
        /// <returns></returns>
        public GuiClr.SavedViews.ChildPanel SaveData() => ImagePanel.SaveData();

        /// <summary>
        /// Selects this panel.
        /// </summary>
        public void SelectPanel() 
        {
            // Selection is skipped when there is no parent view. With no gid, the panel itself is
            // selected.
            if (ParentViewPanel != null)
            {
                Gid gid = Gids.FirstOrDefault();
                if (gid != null)
                    m_selectionManager.Select(gid, this);
                else
                    m_selectionManager.Select(this);
            }
        }

        /// <summary>
        /// This panel should maximize, or restore, or do whatever is considered toggling focus.
        /// </summary>
        public void ToggleFocus()
        {
            // A false CanMaximize also means ParentViewPanel is null. This early return is what
            // protects the dereference below.
            if (!CanMaximize)
                return;

            // Focusing a panel that is already focused clears the focus, which restores the view.
            if (ParentViewPanel.FocusedPanel == this)
                ParentViewPanel.FocusedPanel = null;
            else
                ParentViewPanel.FocusedPanel = this;

            // IsMaximized is computed from the parent state, so the notification has to be raised
            // by hand after the focus changes.
            RaisePropertyChanged_(nameof(IsMaximized));

            // The decorator stacks are refreshed only when the panel is restored.
            if (!IsMaximized)
                ParentViewPanel?.UpdateDecoratorStacks();
        }

        #endregion

        #region FaceAlert

        /// <summary>
        /// Getter for the FaceMatchPanelAlert associated with this object.
        /// </summary>
        public IFaceMatchPanelAlert FaceMatchPanelAlert { get => m_faceMatchPanelAlert; } 

        /// <summary>
        /// Used to update the face alerts owned by this panel.
        /// </summary>
        /// <param name="faceMatchPanelAlert"></param>
        public void UpdateFaceAlert(IFaceMatchPanelAlert faceMatchPanelAlert)
        {
            // The new alert replaces the old one. Unlike the constructor, the device always comes
            // from the match event, and associated devices are ignored.
            m_faceMatchPanelAlert = faceMatchPanelAlert ?? throw new ArgumentNullException(nameof(faceMatchPanelAlert));

            ImagePanel.DeviceId = faceMatchPanelAlert.FaceMatchEvent.DeviceGid;

            ImagePanel.StreamMode = StreamMode.Live;
            ImagePanel.HasAlarm = CanManuallyAcknowledge;

            // Load the image explicitly: if the StreamMode doesn't change (e.g., on the second alarm), the setter won't register the refresh.
            m_searchImageRequestor.LoadImage(this);

            // Load reference image.
            m_faceWatchListManager.GetFaceWatchListImage(faceMatchPanelAlert.FaceMatchEvent.FaceGid, OnGetFaceWatchListImageResponse_);

            // Update properties.
            RaisePropertyChanged_(nameof(WatchListDescription));
            // These properties are computed from the alert, so they have to be announced again
            // when the alert changes.
            RaisePropertyChanged_(nameof(IdentityDescription));
            RaisePropertyChanged_(nameof(Title));
            RaisePropertyChanged_(nameof(LongDescription));
        }

        #endregion

        #region Message Handlers

        /// <summary>
        /// Re-raised with this wrapper as the sender, so listeners see the alert panel and not the
        /// inner image panel.
        /// </summary>
        private void OnArmedChanged_(IChildPanel panel)
        {
            RaisePropertyChanged_(nameof(Armed));
            ArmedChanged?.Invoke(this);
        }

        private void OnClosed_(object sender, EventArgs eventArgs)
        {
            Closed?.Invoke(this, eventArgs);
        }

        private void OnIsMaximizeChanged_(object sender)
        {
            // Maximising from the image panel is routed through ToggleFocus, so the parent view's
            // FocusedPanel stays the single source of truth.
            ToggleFocus();
            IsMaximizedChanged?.Invoke(this);
        }

        private void OnPreviewClosed_(object sender, CancelEventArgs eventArgs)
        {
            // With auto-acknowledge, closing acknowledges the alert and the close is cancelled.
            // The panel stays open, and what happens next to it is left to the acknowledgement.
            // Listeners still receive the cancelled arguments.
            if (m_faceMatchPanelAlert.AcknowledgeMode.HasFlag(AlertAcknowledgeMode.AutoAcknowledgeOnClose))
            {
                m_faceMatchPanelAlert.Acknowledge();
                eventArgs.Cancel = true;
            }

            PreviewClosed?.Invoke(this, eventArgs);
        }

        private void OnStreamModeChanged_(IChildPanel panel)
        {
            RaisePropertyChanged_(nameof(StreamMode));
            StreamModeChanged?.Invoke(this);
        }

        private void MouseEnter_(FrameworkElement frameworkElement, MouseEventArgs eventArgs) => ImagePanel.AnimateHot(true);

        private void MouseLeave_(FrameworkElement frameworkElement, MouseEventArgs eventArgs)
        {
            // No hot-off change is made while the pointer is still within the element, as judged
            // by the window logic service. This avoids flicker when the pointer passes over child
            // elements.
            if (m_windowLogicService.Contains(frameworkElement, eventArgs))
                return;
            ImagePanel.AnimateHot(false);
        }

        private void MouseLeftButtonDown_(FrameworkElement frameworkElement, MouseButtonEventArgs eventArgs)
        {
            // A double click toggles maximise and does not start a drag.
            if (m_windowLogicService.DoubleClick(eventArgs))
            {
                ToggleFocus();
            }
            else if (!m_mouseDown)
            {
                m_mouseDown = true;
                m_mouseDownPosition = m_windowLogicService.GetPosition(frameworkElement, eventArgs);
            }
        }

        private void MouseLeftButtonUp_(FrameworkElement frameworkElement, MouseButtonEventArgs eventArgs) => m_mouseDown = false;

        private void MouseMove_(FrameworkElement frameworkElement, MouseEventArgs eventArgs)
        {
            if (m_mouseDown)
            {
                Point position = m_windowLogicService.GetPosition(frameworkElement, eventArgs);
                Vector difference = position - m_mouseDownPosition;

                // A drag starts only when the pointer moves past the system drag threshold on
                // either axis. The flag is cleared first so one press starts at most one drag.
                if ((Math.Abs(difference.X) > SystemParameters.MinimumHorizontalDragDistance) ||
                    (Math.Abs(difference.Y) > SystemParameters.MinimumVerticalDragDistance))
                {
                    m_mouseDown = false;
                    m_dragDropService.DoDragDrop(frameworkElement, new ChildPanelDnd(this), DragDropEffects.Copy | DragDropEffects.Move);
                }
            }
        }

        private void PreviewMouseDown_(FrameworkElement frameworkElement, MouseButtonEventArgs eventArgs)
        {
            // Selection is posted through the dispatcher rather than run straight away, so the
            // mouse press finishes routing before the selection changes.
            m_focusService.SafeKeyboardFocus(frameworkElement);

            if (!Selected)
            {
                Action invokedAction = SelectPanel;
                m_dispatcherService.BeginInvoke(frameworkElement, invokedAction);
            }
        }

        private void OnGetFaceWatchListImageResponse_(Error error, byte[] referenceImage)
        {
            // On an error the reference image is cleared, so no earlier identity stays shown.
            ReferenceImage = error == Error.Success ? referenceImage : null;
        }
        #endregion
    }
}
