/*
 * Disposable controller with an active flag that creates and removes door swipe view models per
 * door.
 */
using System;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    public interface IDoorSwipeController : IDisposable
    {
        bool IsActive { get; set; }

        DoorSwipesViewModel CreateContainer(AccessControlGid doorId);
        void RemoveContainer(DoorSwipesViewModel doorSwipesContainer);
    }
}
