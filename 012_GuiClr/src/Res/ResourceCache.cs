/*
 * Lazily creates WPF cursors and typefaces keyed by enum values, then keeps them so repeated
 * lookups return the same instance. Cursors come from ResourceLoader.GetCursor under fixed
 * resource names; typefaces are built from the system message font or a named font. The Cursors
 * and Typefaces key types are this namespace's enums, which take precedence over
 * System.Windows.Input.Cursors.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace GuiClr.Res
{
    public class ResourceCache
    {
        /// <summary>
        /// A null result (an unmapped value, or a failed load in ResourceLoader) is cached too, so
        /// later calls return null without trying the resource again.
        /// </summary>
        public static Cursor GetCursor(Cursors cursor)
        {
            Cursor result;
            if (!ms_cursors.TryGetValue(cursor, out result))
            {
                result = LoadCursor_(cursor);
                ms_cursors[cursor] = result;
            }

            return result;
        }

        /// <summary>
        /// Same caching as GetCursor, null results included.
        /// </summary>
        public static Typeface GetTypeface(Typefaces typeface)
        {
            Typeface result;
            if (!ms_typefaces.TryGetValue(typeface, out result))
            {
                result = LoadTypeface_(typeface);
                ms_typefaces[typeface] = result;
            }

            return result;
        }

        private static Cursor LoadCursor_(Cursors cursor)
        {
            switch (cursor)
            {
                case Cursors.Hand:
                    // ResourceLoader.GetCursor scales the named bitmap with GeometryOps before
                    // turning it into a cursor.
                    return ResourceLoader.GetCursor("ImagePanCursor");

                case Cursors.HandGrip:
                    return ResourceLoader.GetCursor("ImagePanGrabCursor");

                case Cursors.ZoomIn:
                    return ResourceLoader.GetCursor("ImageZoomInCursor");

                case Cursors.ZoomOut:
                    return ResourceLoader.GetCursor("ImageZoomOutCursor");

                case Cursors.PointerMinus:
                    return ResourceLoader.GetCursor("PointerPolygonRemovePoint");

                default:
                    return null;
            }
        }

        private static Typeface LoadTypeface_(Typefaces typeface)
        {
            switch(typeface)
            {
                // SystemFonts.MessageFontFamily is read once, at first use; a later change to the
                // system font does not reach the cached typeface.
                case Typefaces.SmallBoldDialog:
                    return new Typeface(
                        System.Windows.SystemFonts.MessageFontFamily,
                        FontStyles.Normal,
                        FontWeights.Bold,
                        FontStretches.Normal);

                case Typefaces.Monospace:
                    return new Typeface(
                        new System.Windows.Media.FontFamily("Courier New"),
                        FontStyles.Normal,
                        FontWeights.Normal,
                        FontStretches.Normal);

                default:
                    return null;

            }
        }

        /// <summary>
        /// Static and shared for the life of the process; entries are never removed.
        /// </summary>
        private static Dictionary<Cursors, Cursor> ms_cursors = new Dictionary<Cursors, Cursor>();
        private static Dictionary<Typefaces, Typeface> ms_typefaces = new Dictionary<Typefaces, Typeface>();
    }
}
