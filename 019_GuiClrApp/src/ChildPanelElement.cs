using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;

namespace GuiClr.App
{
    /// <summary>
    /// WPF base of the panels a view panel hosts (image, map, web, door swipes panels): keeps the
    /// active, selected, armed, maximized and stream-mode state of IChildPanel, follows the parent
    /// view panel and tab panel, and leaves saving, loading and cloning to each panel. Subclasses
    /// hook the changes through the On..._ methods.
    /// </summary>
    public abstract class ChildPanelElement : UserControl, IChildPanel, INotifyPropertyChanged
    {
        private IEnumerable<Gid> m_gids = Enumerable.Empty<Gid>();
        private ITabPanel m_parentTabPanel;
        private IViewPanel m_parentViewPanel;
        private StreamMode m_streamMode;
        private bool m_bActive = true;
        private bool m_bSelected;
        private bool m_bCanSelectPanel = true;
        private bool m_bRegisterWithTracker;
        private bool m_bArmed;
        private bool m_bIsMaximized;
        private bool m_bDeferFocus;
        private bool m_bShowBorder = true;
        private bool m_bDisconnectMouseHandlers;
        private string m_labelOverlay;
        private bool m_bDisposed;
        private Grid m_layers;

        public event PropertyChangedEventHandler PropertyChanged;
        public event ChildPanelHandler ArmedChanged;
        public event EventHandler Closed;
        public event ChildPanelHandler Destroyed;
        public event ChildPanelHandler StreamModeChanged;
        public event CancelEventHandler PreviewClosed;
        public event ChildPanelHandler IsMaximizedChanged;

        public abstract IChildPanel Clone();
        public abstract GuiClr.SavedViews.ChildPanel SaveData();
        public abstract void LoadData(GuiClr.SavedViews.ChildPanel panel);

        /// <summary>
        /// The panel's layers, drawn one over the other (018 DoorSwipesPanel, 020 MapView): the
        /// first use makes a grid the panel's content. Panels that set their content themselves
        /// do not use it.
        /// </summary>
        public UIElementCollection Children
        {
            get
            {
                if (m_layers == null)
                {
                    m_layers = new Grid();
                    Content = m_layers;
                }
                return m_layers.Children;
            }
        }

        public virtual IEnumerable<Gid> Gids
        {
            get => m_gids;
            protected set => m_gids = value ?? Enumerable.Empty<Gid>();
        }

        public bool Active
        {
            get => m_bActive;
            set
            {
                if (m_bActive == value)
                    return;
                m_bActive = value;
                OnActiveChanged_();
                // Tracker registration follows the active state.
                if (m_bRegisterWithTracker)
                    RegisterWithTracker_(m_bActive);
                NotifyPropertyChanged_(nameof(Active));
            }
        }

        public ITabPanel ParentTabPanel
        {
            get => m_parentTabPanel;
            set
            {
                if (m_parentTabPanel == value)
                    return;
                if (m_parentTabPanel != null)
                    m_parentTabPanel.PropertyChanged -= OnParentTabPanelPropertyChanged_;
                m_parentTabPanel = value;
                if (m_parentTabPanel != null)
                    m_parentTabPanel.PropertyChanged += OnParentTabPanelPropertyChanged_;
                NotifyPropertyChanged_(nameof(ParentTabPanel));
            }
        }

        public IViewPanel ParentViewPanel
        {
            get => m_parentViewPanel;
            set
            {
                if (m_parentViewPanel == value)
                    return;
                if (m_parentViewPanel != null)
                {
                    m_parentViewPanel.ClipPlaybackModeChanged -= OnClipPlaybackModeChanged_;
                    m_parentViewPanel.PropertyChanged -= OnParentViewPanelPropertyChanged_;
                }
                m_parentViewPanel = value;
                if (m_parentViewPanel != null)
                {
                    m_parentViewPanel.ClipPlaybackModeChanged += OnClipPlaybackModeChanged_;
                    m_parentViewPanel.PropertyChanged += OnParentViewPanelPropertyChanged_;
                }
                UpdateIsMaximized_();
                NotifyPropertyChanged_(nameof(ParentViewPanel));
            }
        }

        /// <summary>
        /// Asks before closing: a PreviewClosed handler can cancel; otherwise Closed is raised and
        /// the owner removes the panel.
        /// </summary>
        public void Close()
        {
            CancelEventArgs args = new CancelEventArgs();
            PreviewClosed?.Invoke(this, args);
            if (args.Cancel)
                return;
            OnClose_();
            Closed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs once the close is not cancelled, before the owner is told (029's focus-of-attention
        /// panel goes back to live here).
        /// </summary>
        protected virtual void OnClose_()
        {
        }

        public virtual bool IsEmpty => false;

        public virtual bool Armed
        {
            get => m_bArmed;
            set
            {
                if (m_bArmed == value)
                    return;
                m_bArmed = value;
                ArmedChanged?.Invoke(this);
                NotifyPropertyChanged_(nameof(Armed));
            }
        }

        public void ToggleArmed()
        {
            Armed = !Armed;
        }

        /// <summary>
        /// Deselecting is always allowed; selecting is refused while CanSelectPanel is false.
        /// </summary>
        public bool Selected
        {
            get => m_bSelected;
            set
            {
                if (m_bSelected == value || (value && !m_bCanSelectPanel))
                    return;
                m_bSelected = value;
                OnSelectedChanged_();
                NotifyPropertyChanged_(nameof(Selected));
            }
        }

        /// <summary>
        /// Makes this the selected panel through the selection manager, which clears the previous
        /// one.
        /// </summary>
        public void SelectPanel()
        {
            if (m_bCanSelectPanel)
                GuiManager.Instance.SelectionManager.Select(this);
        }

        public bool CanSelectPanel
        {
            get => m_bCanSelectPanel;
            set => m_bCanSelectPanel = value;
        }

        /// <summary>
        /// Reports true only while the panel is both flagged and active, as registration is.
        /// </summary>
        public bool RegisterWithTracker
        {
            get => m_bRegisterWithTracker && m_bActive;
            set
            {
                if (m_bRegisterWithTracker == value)
                    return;
                m_bRegisterWithTracker = value;
                if (m_bActive)
                    RegisterWithTracker_(value);
            }
        }

        public string LabelOverlay
        {
            set
            {
                m_labelOverlay = string.IsNullOrEmpty(value) ? null : value;
            }
        }

        /// <summary>
        /// Modes outside AllowedStreamModes_ are refused and the panel keeps its mode.
        /// </summary>
        public StreamMode StreamMode
        {
            get => m_streamMode;
            set
            {
                if (m_streamMode == value || (AllowedStreamModes_ & value) != value)
                    return;
                bool bRegistered = RegisterWithTracker;
                if (bRegistered)
                    RegisterWithTracker_(false);
                m_streamMode = value;
                if (bRegistered)
                    RegisterWithTracker_(true);
                HandleStreamModeChanged_();
            }
        }

        public bool IsLive => m_streamMode == StreamMode.Live;

        public bool IsPlayback => m_streamMode == StreamMode.Replay || m_streamMode == StreamMode.Playback;

        /// <summary>
        /// Maximizes the panel in its view panel, or restores it when it is the maximized one.
        /// </summary>
        public void ToggleFocus()
        {
            if (m_parentViewPanel == null || (!m_bIsMaximized && !CanMaximize))
                return;
            m_parentViewPanel.FocusedPanel = m_bIsMaximized ? null : this;
            UpdateIsMaximized_();
        }

        public bool IsMaximized => m_bIsMaximized;

        public virtual bool CanMaximize => true;

        public bool DeferFocus { set => m_bDeferFocus = value; }

        public bool ShowBorder { set => m_bShowBorder = value; }

        public bool DisconnectMouseHandlers { set => m_bDisconnectMouseHandlers = value; }

        /// <summary>
        /// Raises Destroyed once and lets go of the parents.
        /// </summary>
        public virtual void Dispose()
        {
            if (m_bDisposed)
                return;
            m_bDisposed = true;
            if (m_bRegisterWithTracker && m_bActive)
                RegisterWithTracker_(false);
            ParentViewPanel = null;
            ParentTabPanel = null;
            Destroyed?.Invoke(this);
        }

        /// <summary>
        /// The stream modes this kind of panel can show.
        /// </summary>
        protected virtual StreamMode AllowedStreamModes_ => StreamMode.Live;

        protected void NotifyPropertyChanged_([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void HandleStreamModeChanged_()
        {
            OnStreamModeChanged_();
            StreamModeChanged?.Invoke(this);
            NotifyPropertyChanged_(nameof(StreamMode));
            NotifyPropertyChanged_(nameof(IsLive));
            NotifyPropertyChanged_(nameof(IsPlayback));
        }

        protected virtual void OnStreamModeChanged_()
        {
        }

        /// <summary>
        /// The parent tab panel's playback changed.
        /// </summary>
        protected virtual void OnPlaybackChanged_()
        {
        }

        protected virtual void OnActiveChanged_()
        {
        }

        protected virtual void OnSelectedChanged_()
        {
        }

        protected virtual void OnIsMaximizedChanged_()
        {
        }

        protected virtual void OnClipPlaybackModeChanged_(bool bClipPlaybackMode)
        {
        }

        /// <summary>
        /// Marks the panel's objects active (or not) in the window's tracker, under the panel's
        /// stream mode.
        /// </summary>
        protected virtual void RegisterWithTracker_(bool bRegister)
        {
            ActiveObjectTracker tracker = m_parentTabPanel?.ParentViewWindow?.ActiveObjectTracker;
            if (tracker == null)
                return;
            foreach (Gid gid in Gids)
            {
                if (gid != null)
                    tracker.SetActive(gid, m_streamMode, bRegister);
            }
        }

        private void OnParentTabPanelPropertyChanged_(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ITabPanel.Playback))
                OnPlaybackChanged_();
        }

        private void OnParentViewPanelPropertyChanged_(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IViewPanel.FocusedPanel))
                UpdateIsMaximized_();
        }

        private void UpdateIsMaximized_()
        {
            bool bIsMaximized = m_parentViewPanel != null && m_parentViewPanel.FocusedPanel == this;
            if (m_bIsMaximized == bIsMaximized)
                return;
            m_bIsMaximized = bIsMaximized;
            OnIsMaximizedChanged_();
            IsMaximizedChanged?.Invoke(this);
            NotifyPropertyChanged_(nameof(IsMaximized));
        }
    }
}
