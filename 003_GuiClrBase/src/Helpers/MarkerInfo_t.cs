/*
 * A value type describing a marker by size, colour and text, with a total ordering defined by
 * CompareTo.
 */
using System;
using System.Drawing;

namespace GuiClr.Base.Helpers
{
    internal struct MarkerInfo_t : IComparable<MarkerInfo_t>
    {
        public int width;
        public int height;
        public Color colour;
        public String text;

        // Orders by size first, then by colour components, then by text.
        public int CompareTo( MarkerInfo_t other )
        {
            // Width is compared before height, so a 10x50 marker sorts before a 20x5 one; the
            // colour's alpha is never compared.
            int result = this.width.CompareTo(other.width);
            if( result != 0 )
            {
                return result;
            }

            result = this.height.CompareTo(other.height);
            if( result != 0 )
            {
                return result;
            }

            result = this.colour.R.CompareTo(other.colour.R);
            if( result != 0 )
            {
                return result;
            }

            result = this.colour.G.CompareTo(other.colour.G);
            if( result != 0 )
            {
                return result;
            }

            result = this.colour.B.CompareTo(other.colour.B);
            if( result != 0 )
            {
                return result;
            }

            // String.Compare uses the current culture, and a null text sorts before any non-null
            // text.
            return String.Compare(this.text, other.text);
        }
    }
}
