/*
 * Hosts a door-swipes view model inside a child panel and relays its badge size changes to
 * listeners of the panel's own event. The constructor wires the view model to a content presenter
 * and a toolbar overlay. The panel keeps the view model in step with stream mode changes, and
 * saves or restores the stream mode and badge size.
 */
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.SavedViews;
using ChildPanel = GuiClr.SavedViews.ChildPanel;

namespace GuiClr.ViewWindow
{
    public class DoorSwipesPanel : ChildPanelElement
    {
        private readonly DoorSwipesViewModel m_doorSwipesViewModel;

        public DoorSwipesPanel(DoorSwipesViewModel doorSwipesViewModel)
        {
            m_doorSwipesViewModel = doorSwipesViewModel;
            // The handler stays subscribed for the life of the view model, and the panel re-raises
            // each change through BadgeSizeChanged.
            m_doorSwipesViewModel.BadgeSizeChanged += OnBadgeSizeChanged_;

            DataContext = m_doorSwipesViewModel;
            Children.Add(new System.Windows.Controls.ContentPresenter()
            {
                Content = m_doorSwipesViewModel
            });
            // The overlay gets the panel, not the view model, as its DataContext, and is added
            // after the content so it comes later in Children.
            Children.Add(new DoorSwipesPanelToolbarOverlayView
            {
                DataContext = this
            });
        }

        public void SetBadgeSize(double badgeSize)
        {
            m_doorSwipesViewModel.BadgeSize = badgeSize;
        }

        protected override void HandleStreamModeChanged_()
        {
            base.HandleStreamModeChanged_();
            // Copied after the base handler runs so the view model sees the stream mode the base
            // has just applied.
            m_doorSwipesViewModel.IsLive = IsLive;
        }

        public override IEnumerable<Gid> Gids
        {
            get
            {
                // Yields at most one gid, the door's, and an empty sequence while no door is set.
                // A value passed to the setter goes to the base and is not read back by this
                // getter.
                if (m_doorSwipesViewModel.DoorId != null)
                {
                    return new List<Gid> {m_doorSwipesViewModel.DoorId};
                }

                return Enumerable.Empty<Gid>();
            }
            protected set => base.Gids = value;
        }

        protected override StreamMode AllowedStreamModes_ => StreamMode.Live | StreamMode.Paused | StreamMode.Playback;

        public override ChildPanel SaveData()
        {
            // A new Uuid is generated on every save, so two saves of the same panel carry
            // different ids.
            return new DoorSwipesPanelSavedView(m_doorSwipesViewModel.DoorId, StreamMode, m_doorSwipesViewModel.BadgeSize, Uuid.Generate(), 0);
        }

        public override IChildPanel Clone()
        {
            // The clone shares this panel's view model instance rather than a copy of it.
            return new DoorSwipesPanel(m_doorSwipesViewModel);
        }

        public event DoubleHandler BadgeSizeChanged;

        public override void LoadData(ChildPanel panel)
        {
            // Any other saved panel type returns here with nothing applied; stream mode is set
            // before the badge size.
            if (!(panel is DoorSwipesPanelSavedView doorPanel)) return;
            StreamMode = doorPanel.StreamMode;
            
            SetBadgeSize(doorPanel.BadgeSize);
        }

        private void OnBadgeSizeChanged_(double badgeSize)
        {
            BadgeSizeChanged?.Invoke(badgeSize);
        }
    }
}
