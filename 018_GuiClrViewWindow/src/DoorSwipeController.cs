/*
 * Keeps the door swipe view models of open panels and connects each to door events. One handler on
 * the notification manager routes every door event to all containers for that door, but only while
 * the controller is active. Per-door subscriptions on the access control manager are made when a
 * container with access is created. They are dropped or restored as IsActive changes and dropped
 * on removal. Dispose detaches the handler and removes every container, which also disposes it.
 */
using GuiClr.App;
using System.Linq;
using System;
using System.Collections.Generic;

namespace GuiClr.ViewWindow
{
    public class DoorSwipeController : IDoorSwipeController, IDisposable
    {
        private static readonly EagleClr.Logger m_logger = new EagleClr.Logger("GuiClr.ViewWindow.DoorSwipeController");
        private readonly List<DoorSwipesViewModel> m_doorSwipesList;
        private readonly IGuiManagerBase m_guiManager;
        private readonly IDoorSwipeFactory m_factory;

        public DoorSwipeController()
        : this(GuiManager.Instance, new DoorSwipeFactory())
        {

        }

        private bool m_isActive = true;

        public DoorSwipeController(IGuiManagerBase guiManager, IDoorSwipeFactory factory)
        {
            m_guiManager = guiManager;
            m_factory = factory;

            m_doorSwipesList = new List<DoorSwipesViewModel>();

            // The handler is detached only in Dispose; until then the notification manager's event
            // keeps a reference to this controller.
            m_guiManager.NotificationManager.OnDoorEventDetected += OnDoorEventDetected_;
        }

        public bool IsActive
        {
            get
            {
                return m_isActive;
            }
            set
            {
                // Only a real change runs the resubscribe pass, so setting the same value twice
                // does not subscribe any door twice.
                if (m_isActive != value)
                {
                    m_isActive = value;

                    RefreshActiveStatus_();
                }
            }
        }

        private bool CanSubscribe_(AccessControlGid doorId)
        {
            return m_guiManager.PermissionsManager.IsAllowed(Privilege.DoorSwipeSubscribe, doorId);
        }

        private void RefreshActiveStatus_()
        {
            foreach (var doorSwipesVm in m_doorSwipesList)
            {
                // Containers without access were never subscribed and are skipped, but every
                // container still receives the new IsActive, which can add its placeholder badge.
                if (IsActive && doorSwipesVm.HasAccess)
                {
                    m_guiManager.AccessControlManager.SubscribeDoorEvents(doorSwipesVm.DoorId, OnSubscriptionErrorHandler_);
                }
                else if (!IsActive && doorSwipesVm.HasAccess)
                {
                    m_guiManager.AccessControlManager.UnsubscribeDoorEvents(doorSwipesVm.DoorId, OnSubscriptionErrorHandler_);
                }

                doorSwipesVm.IsActive = IsActive;
            }
        }

        private void OnDoorEventDetected_(IDoorEventInfo doorEventInfo)
        {
            if (!IsActive)
                return;

            // Several containers may watch the same door and each gets the event; the Where runs
            // lazily over m_doorSwipesList, so AddDoorEvent must not add or remove containers.
            foreach (var container in m_doorSwipesList.Where(container => container.DoorId == doorEventInfo.DoorId))
            {
                container.AddDoorEvent(doorEventInfo);
            }
        }

        public DoorSwipesViewModel CreateContainer(AccessControlGid doorId)
        {
            var doorStatus = m_guiManager.SystemCatalog.GetAccessControlEntityStatus(doorId);
            string doorName = null;
            if (doorStatus != null)
            {
                doorName = doorStatus.Name;
            }

            // Access is fixed here from the DoorSwipeSubscribe privilege, and a null door status
            // leaves the name null.
            var newContainer = new DoorSwipesViewModel(doorId, doorName, CanSubscribe_(doorId), m_factory, m_guiManager);

            m_doorSwipesList.Add(newContainer);

            if (newContainer.HasAccess)
            {
                m_guiManager.AccessControlManager.SubscribeDoorEvents(doorId, OnSubscriptionErrorHandler_);
            }

            return newContainer;
        }

        private void OnSubscriptionErrorHandler_(EagleClr.Error error)
        {
            m_logger.Error("Subscription error: " + error.ToString());
        }

        public void RemoveContainer(DoorSwipesViewModel doorSwipesVm)
        {
            m_doorSwipesList.Remove(doorSwipesVm);

            // Unsubscribes only in the state where the container was left subscribed, active and
            // with access.
            if (doorSwipesVm.IsActive && doorSwipesVm.HasAccess)
            {
                m_guiManager.AccessControlManager.UnsubscribeDoorEvents(doorSwipesVm.DoorId, OnSubscriptionErrorHandler_);
            }

            doorSwipesVm.Dispose();
        }

        public void Dispose()
        {
            m_guiManager.NotificationManager.OnDoorEventDetected -= OnDoorEventDetected_;

            // The list is copied because RemoveContainer removes from m_doorSwipesList, which
            // would break an enumerator running over it.
            var doorSwipesToRemove = m_doorSwipesList.ToList();
            foreach (var doorSwipes in doorSwipesToRemove)
            {
                RemoveContainer(doorSwipes);
            }
        }
    }
}
