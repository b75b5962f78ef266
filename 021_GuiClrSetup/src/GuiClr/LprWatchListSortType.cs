/*
 * Declares an internal two-member enum, visible only inside this assembly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Controls;

#pragma warning disable D001 // Annotate element with doc comment.

namespace GuiClr
{
    namespace Setup
    {
        #region Enumerations
        internal enum LprWatchListSortType
        {
            /// <summary>
            /// Listed first, so it holds value 0 and is the enum's default.
            /// </summary>
            LicensePlate,
            Confidence
        }
        #endregion
    }
}
