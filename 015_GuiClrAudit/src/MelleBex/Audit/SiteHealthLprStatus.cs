/*
 * Lists four status values; Unknown comes first, so it is the enum's default value.
 */
using EagleClr;

namespace MelleBex.Audit
{
    public enum SiteHealthLprStatus {
        Unknown, Online, Offline, Error
    }
}
