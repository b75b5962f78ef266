/*
 * Acts as the placeholder badge in a door's swipe list. The parameterless constructor gives no
 * user id, empty names and description, and the current time, so PersonName shows the
 * unknown-identity text and no photo is requested.
 */
using System;
using System.Windows.Media;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    public class AwayDoorSwipeItem : DoorSwipeItemBase
    {
        public AwayDoorSwipeItem()
        : this(null, "", "", DateTime.Now, "")
        {

        }

        public AwayDoorSwipeItem(AccessControlGid userId, string firstName, string lastName, DateTime dateTime, string eventDescription)
            : base(userId, firstName, lastName, dateTime, eventDescription)
        {
        }

        public AwayDoorSwipeItem(AccessControlGid userId, string firstName, string lastName, DateTime dateTime, ImageSource image, string eventDescription)
            : base(userId, firstName, lastName, dateTime, image, eventDescription)
        {
        }
    }
}
