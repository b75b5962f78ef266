/*
 * Describes one access-control door event: who and which door (as access-control IDs), the
 * cardholder's name and card number, when it happened, details text and whether access was
 * granted.
 */
using System;

namespace GuiClr.App
{
    public interface IDoorEventInfo
    {
        AccessControlGid UserId { get; }
        AccessControlGid DoorId { get; }

        string FirstName { get; }
        string LastName { get; }

        DateTime DateTime { get; }

        string EventDetails { get; }

        string CardNumber { get; }

        bool WasAccessGranted { get; }
    }
}
