/*
 * Turns a door event into a badge item. A null event gives an empty placeholder, a granted event a
 * valid item, and any other event an invalid item. Real items copy the user id, names, time and
 * event details.
 */
using System;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    public class DoorSwipeFactory : IDoorSwipeFactory
    {
        public DoorSwipeFactory()
        {

        }

        public IDoorSwipeItem CreateDoorSwipeItem(IDoorEventInfo doorEventInfo)
        {
            // A null event is how DoorSwipesViewModel asks for a placeholder, so it is not treated
            // as an error.
            if (doorEventInfo == null)
            {
                return new AwayDoorSwipeItem();
            }

            if (doorEventInfo.WasAccessGranted)
            {
                return new ValidDoorSwipeItem(doorEventInfo.UserId,
                                              doorEventInfo.FirstName,
                                              doorEventInfo.LastName,
                                              doorEventInfo.DateTime,
                                              doorEventInfo.EventDetails);
            }

            return new InvalidDoorSwipeItem(doorEventInfo.UserId,
                                            doorEventInfo.FirstName,
                                            doorEventInfo.LastName,
                                            doorEventInfo.DateTime,
                                            doorEventInfo.EventDetails);
        }
    }
}
