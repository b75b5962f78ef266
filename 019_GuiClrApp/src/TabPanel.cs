/*
 * Binds a view and its view model to a tab header and optionally owns a timeline playback for the
 * tab. Text, image and close-ability are cached here and copied into the TabItem when one is
 * assigned; after that, Text and CanClose changes are forwarded live. The playback is either
 * passed to the constructor or created lazily on the first read of Playback. At creation, the
 * stored defaults, the parent window timeline and the active state are replayed into it. Virtual
 * hooks let subclasses react to activation, full-screen and parent-window changes.
 */
using System;
using System.ComponentModel;
using EagleClr;
using GuiClr.Controls;
using GuiClr.SavedViews;
using GuiClr.App.Enums;
using System.Windows;
using System.Windows.Media;
using GuiClr.Utils;
using System.Linq.Expressions;

using TabItem=GuiClr.Controls.TabItem;


namespace GuiClr.App
{
    public class TabPanel : ProxyBase, ITabPanel
    {
        /// <summary>
        /// Tab header whose Close event routes to Close(); always assign it through the TabItem
        /// property so the subscription stays balanced.
        /// </summary>
        private TabItem m_item;
        private IViewWindow m_viewWindow;
        private ImageSource m_image;
        private bool m_bActive;
        private bool m_bFullScreen;
        private string m_text = "";
        private bool m_bCanClose = true;
        /// <summary>
        /// Either the constructor-supplied playback or one created by the Playback getter; null
        /// until then, which is what HasPlayback reports.
        /// </summary>
        private IPlayback m_playback;
        /// <summary>
        /// Last value assigned through PlaybackDefaults, replayed into a playback created later by
        /// the Playback getter.
        /// </summary>
        private PlaybackDefaults m_playbackDefaults;
        /// <summary>
        /// Kept so a playback created later by the Playback getter still receives the parent
        /// timeline.
        /// </summary>
        private IWindowTimeline m_windowTimeline;
        private DataTrackingCategories m_dataTrackingCategory;

        public TabPanel(IPlayback playback = null, IZoomActions zoomActions = null)
        {
            m_playback = playback;
            if (m_playback != null)
            {
                // Only a playback passed in here gets OnGlobalSyncChanged_ subscribed; one created
                // by the Playback getter does not.
                m_playback.GlobalSyncChanged += OnGlobalSyncChanged_;
            }

            // Falls back to a new ZoomModeActions, so the property is non-null after construction.
            ZoomModeActions = zoomActions ?? new ZoomModeActions();
        }

        /// <summary>
        /// TabContent is set first so that Dispose can later clear this same element's DataContext
        /// and dispose its children.
        /// </summary>
        public void AttachView(System.Windows.FrameworkElement view, object viewModel)
        {
            TabContent = view;
            view.DataContext = viewModel;
        }

        //! Called to determine if a floating timeline should be drawn for panels in zoom mode.
        public IZoomActions ZoomModeActions { get; }

        /// <summary>
        /// Unhooks and disposes the playback, detaches the view model and disposes the zoom
        /// actions, then runs Dispose(true), which drops the playback reference, disposes
        /// TabContent's children and detaches the TabItem.
        /// </summary>
        public virtual void Dispose()
        {
            if (m_playback != null)
            {
                m_playback.GlobalSyncChanged -= OnGlobalSyncChanged_;
                m_playback.Dispose();
            }

            if (TabContent != null)
            {
                TabContent.DataContext = null;
            }

            ZoomModeActions?.Dispose();

            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                if (m_playback != null)
                {
                    m_playback.Dispose();
                }
                m_playback = null;
                ControlOps.DisposeChildren(TabContent);
            }
            // Runs whether or not bDisposing is true; assigning null goes through the TabItem
            // setter, which removes the Close handler from the old item.
            TabItem = null;
        }

        protected void OnPropertyChanged_(string propertyname)
        {
            RaisePropertyChanged_(propertyname);
        }

        public TabItem TabItem
        {
            get { return m_item; }

            set
            {
                // Reassigning the same item returns early, so Close is never subscribed twice to
                // one item.
                if (m_item == value)
                {
                    return;
                }

                if (m_item != null)
                {
                    m_item.Close -= Close;
                }
                m_item = value;
                if (m_item != null)
                {
                    // Copies the cached values into the new item, so values set before any item
                    // existed still reach the header.
                    m_item.Text = Text;
                    m_item.Image = Image;
                    m_item.CanClose = CanClose;
                    m_item.Close += Close;
                }

                RaisePropertyChanged_();
            }
        }

        public string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                if (m_text != value)
                {
                    m_text = value;
                    // With no item attached, only the cached text changes; no PropertyChanged or
                    // NameChanged is raised for that change.
                    if (m_item != null)
                    {
                        m_item.Text = value;
                        RaisePropertyChanged_();
                        OnNameChanged_(m_item.Text);
                    }
                }
            }
        }

        public DataTrackingCategories Category
        {
            get { return m_dataTrackingCategory; }
            set { m_dataTrackingCategory = value; }
        }

        public ImageSource Image
        {
            get
            {
                return m_image;
            }
            set
            {
                // Unlike Text and CanClose, this setter does not write to the item; the image
                // reaches it only when TabItem is assigned.
                SetValue_(ref m_image, value);
            }
        }

        public bool Active
        {
            get
            {
                return m_bActive;
            }
            set
            {
                if (m_bActive == value)
                {
                    return;
                }

                m_bActive = value;
                if(m_playback != null)
                {
                    m_playback.Active = m_bActive;
                }
                // ActiveChanged subscribers run before the PropertyChanged notification.
                OnActiveChanged_();

                RaisePropertyChanged_();
            }
        }

        public bool FullScreen
        {
            get
            {
                return m_bFullScreen;
            }
            set
            {
                if (m_bFullScreen != value)
                {
                    m_bFullScreen = value;
                    OnFullScreenChanged_();
                    RaisePropertyChanged_();
                }
            }
        }

        public bool CanClose
        {
            get
            {
                return m_bCanClose;
            }
            set
            {
                if (m_bCanClose != value)
                {
                    m_bCanClose = value;
                    // As with Text, no PropertyChanged is raised while no item is attached.
                    if (m_item != null)
                    {
                        m_item.CanClose = value;
                        RaisePropertyChanged_();
                    }
                }
            }
        }

        public virtual bool ShowSystemTree
        {
            // Virtual; the base panel reports false.
            get { return false;  }
        }

        public virtual void Close()
        {
            // Also the handler for the TabItem's Close event, so closing the header raises Closing
            // with this panel; this method itself only raises the event.
            Closing?.Invoke(this);
        }

        public event VoidHandler ActiveChanged;
        public event TabPanelHandler Closing;

        protected void Flash_()
        {
            if (m_item != null)
            {
                m_item.Flash();
            }
        }

        public virtual FrameworkElement TabContent
        {
            get;
            private set;
        }

        public virtual FrameworkElement ToolbarContent
        {
            // The base panel has no toolbar: reads return null and writes are ignored.
            get { return null; }
            set { }
        }

        public IPlayback Playback
        {
            get
            {
                // Lazy creation: the new playback gets the stored defaults, the parent timeline
                // and, if the tab is already active, the active state.
                if (m_playback == null)
                {
                    m_playback = new TabPanelPlayback();
                    m_playback.ApplyDefaults(m_playbackDefaults);
                    if (m_windowTimeline != null)
                    {
                        m_playback.WindowTimeline = m_windowTimeline;
                    }

                    // Only true needs pushing, because a new TabPanelPlayback starts inactive.
                    if (Active)
                    {
                        m_playback.Active = true;
                    }

                    // Tells listeners that HasPlayback has just become true.
                    HasPlaybackChanged?.Invoke();
                }

                return m_playback;
            }
        }

        protected virtual void OnGlobalSyncChanged_(bool bIsGloballySynchronized) { }

        public bool HasPlayback
        {
            get
            {
                // Checks without creating a playback, unlike reading Playback.
                return m_playback != null;
            }
        }

        public PlaybackDefaults PlaybackDefaults
        {
            get
            {
                // Returns a snapshot of the live playback; before one exists it returns fresh
                // defaults, not the value last assigned.
                if (m_playback != null)
                {
                    return new PlaybackDefaults(m_playback);
                }

                return new PlaybackDefaults();
            }

            set
            {
                m_playbackDefaults = value;
                if (m_playback != null)
                {
                    m_playback.ApplyDefaults(m_playbackDefaults);
                }
            }
        }

        public void SetGlobalSynchronization(bool bIsGloballySynchronized)
        {
            // Does nothing until a playback exists; it never creates one.
            if (m_playback != null)
            {
                m_playback.SetGlobalSynchronization(bIsGloballySynchronized);
            }
        }

        public void SetGlobalSynchronizationEnable(bool bIsEnabled)
        {
            if (m_playback != null)
            {
                m_playback.SetGlobalSynchronizationEnable(bIsEnabled);
            }
        }

        public event VoidHandler HasPlaybackChanged;

        public IViewWindow ParentViewWindow
        {
            get
            {
                return m_viewWindow;
            }
            set
            {
                // Equal values return early, so the hook and notification only fire on a real
                // change.
                if (m_viewWindow == value)
                {
                    return;
                }
                m_viewWindow = value;
                OnParentViewWindowChanged_();
                RaisePropertyChanged_();
            }
        }

        public IWindowTimeline ParentWindowTimeline
        {
            get
            {
                return m_windowTimeline;
            }
            set
            {
                // Stored even without a playback so one created later picks it up; there is no
                // equality check, so PropertyChanged is raised on every assignment.
                m_windowTimeline = value;
                if (m_playback != null)
                {
                    m_playback.WindowTimeline = m_windowTimeline;
                }
                RaisePropertyChanged_();
            }
        }

        protected virtual void OnParentViewWindowChanged_()
        {
        }

        protected virtual void OnActiveChanged_()
        {
            // Default hook behaviour; overrides that skip the base call suppress ActiveChanged.
            if (ActiveChanged != null)
            {
                ActiveChanged();
            }
        }

        protected virtual void OnFullScreenChanged_()
        {
        }

        protected void OnNameChanged_(string name)
        {
            // Raised from the Text setter only while a TabItem is attached.
            if (NameChanged != null)
            {
                NameChanged(name);
            }
        }

        public event PanelNameChangedHandler NameChanged;
    }
}
