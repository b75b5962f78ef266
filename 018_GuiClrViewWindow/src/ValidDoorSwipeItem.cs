using System.Windows.Media;

using GuiClr.App;


namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Marks a door swipe as valid by its type alone. Both constructors pass the user, names, time,
    /// optional image and description straight to DoorSwipeItemBase and add no state of their own.
    /// </summary>
    public class ValidDoorSwipeItem : DoorSwipeItemBase
    {
        public ValidDoorSwipeItem( AccessControlGid userId, string firstName, string lastName, System.DateTime dateTime, string eventDescription ) :
            base( userId, firstName, lastName, dateTime, eventDescription )
        {
        }

        public ValidDoorSwipeItem( AccessControlGid userId, string firstName, string lastName, System.DateTime dateTime, ImageSource image, string eventDescription ) :
            base( userId, firstName, lastName, dateTime, image, eventDescription )
        {
        }
    }
}
