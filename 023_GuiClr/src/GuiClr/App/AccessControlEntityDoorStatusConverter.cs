/*
 * Translates door states in both directions between the app's DoorState_t and the
 * CmnSys.AccessControl DoorState_t. The private constructor means only the static overloads are
 * used.
 */
using System;

namespace GuiClr.App
{
    public class AccessControlEntityDoorStatusConverter
    {
        private AccessControlEntityDoorStatusConverter()
        {
        }

        public static CmnSys.AccessControl.DoorState_t Convert(DoorState_t doorState)
        {
            switch (doorState) {
            case DoorState_t.open:
                return CmnSys.AccessControl.DoorState_t.open;
            case DoorState_t.closed:
                return CmnSys.AccessControl.DoorState_t.closed;
            // Open and closed map to each other; any other value, including an integer cast to the
            // enum that names no member, becomes unknown.
            default:
                return CmnSys.AccessControl.DoorState_t.unknown;
            }
        }

        public static DoorState_t Convert(CmnSys.AccessControl.DoorState_t doorState)
        {
            switch (doorState)
            {
            case CmnSys.AccessControl.DoorState_t.open:
                return DoorState_t.open;
            case CmnSys.AccessControl.DoorState_t.closed:
                return DoorState_t.closed;
            default:
                return DoorState_t.unknown;
            }
        }
    }
}
