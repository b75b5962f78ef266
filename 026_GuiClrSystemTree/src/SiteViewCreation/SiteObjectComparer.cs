namespace GuiClr.SystemTree.SiteViewCreation
{
    using System.Collections.Generic;
    using GuiClr.App;

    /// <summary>
    /// Defines the <see cref="SiteObjectComparer" />.
    /// </summary>
    public class SiteObjectComparer : IEqualityComparer<SiteObject>
    {
        /// <summary>
        /// The Equals.
        /// </summary>
        /// <param name="x">The x<see cref="SiteObject"/>.</param>
        /// <param name="y">The y<see cref="SiteObject"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        public bool Equals(SiteObject x, SiteObject y)
        {
            // Two nulls are not equal; objects match by Id alone, so renames and moves still pair
            // up.
            return y != null && x != null && x.Id == y.Id;
        }

        public int GetHashCode(SiteObject obj)
        {
            // Must hash Id only to stay consistent with Equals.
            return obj.Id.GetHashCode();
        }
    }
}
