using EagleClr;
using EagleClr.Audit;
using EagleClr.Directory;
using MelleBex.Core;
using MelleBex.Directory;

namespace MelleBex.Audit
{
    public enum SiteHealthLprStatus {
        /// <summary>
        /// Unknown comes first, so it is the default zero value.
        /// </summary>
        Unknown, Online, Offline, Error
    }
}
