/*
 * Adds value equality to the media coding bit set through == and !=, which compare the native bits
 * by way of Equals.
 */
using Eagle;
using EagleClr;
using GuiClr.App;
using System;
using System.Reflection;

namespace GuiClr.App
{
    /// <summary>
    /// Managed class wrapping unmanaged CPP Bits class.
    /// </summary>
    [DefaultMember("Item")]
    public class MediaCodings : NativeBitSet
    {
        public unsafe MediaCodings(NativeBitSetHandle* bits) : base(bits)
        {
        }

        public MediaCodings(MediaCodings bits) : base(bits)
        {
        }

        public MediaCodings()
        {
        }

        /// <summary>
        /// Same reference, or both null, gives true; a null lhs alone gives false; otherwise Equals
        /// runs, which returns false for a null rhs because null is not a NativeBitSet.
        /// </summary>
        public static bool operator ==(MediaCodings lhs, MediaCodings rhs)
        {
            if (ReferenceEquals(lhs, rhs))
            {
                return true;
            }
            if (ReferenceEquals(lhs, null))
            {
                return false;
            }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(MediaCodings lhs, MediaCodings rhs)
        {
            return !(lhs == rhs);
        }
    }
}
