using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    /// <summary>
    /// Typed motion state set; all storage and lifetime handling is in the base class.
    /// </summary>
    [DefaultMember("Item")]
    public class MotionStates : EagleClr.NativeMotionStateSet
    {
        public unsafe MotionStates(Eagle.tn * bits) : base(bits)
        {
        }

        public MotionStates(MotionStates bits) : base(bits)
        {
        }

        public MotionStates() : base()
        {
        }

        ///<summary>Equality operator. Compares two object references for equality.</summary>
        ///<param name="lhs">LHS of operator.</param><param name="rhs">RHS of operator.</param>
        [SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool op_Equality(MotionStates lhs, MotionStates rhs)
        {
            // Null on both sides is caught here as equal references, so the null check below only
            // covers a null left side.
            if (ReferenceEquals(lhs, rhs))
            {
                ///<summary>Return true if the two references refer to the same object.</summary>
                return true;
            }
            else if (ReferenceEquals(lhs, null))
            {
                ///<summary>Return false if the LHS is null (and the RHS isn't).</summary>
                return false;
            }

            // A null right side reaches Equals, which returns false for it.
            return lhs.Equals((object)rhs);
        }

        protected new static void __ForceLinkerToLink__()
        {
            EagleClr.NativeMotionStateSet.__ForceLinkerToLink__();
        }
    }

    [DefaultMember("Item")]
    public class PackageAttributes : EagleClr.NativePackageAttributeSet
    {
        public unsafe PackageAttributes(Eagle.ts * bits) : base(bits)
        {
        }

        public PackageAttributes(PackageAttributes bits) : base(bits)
        {
        }

        public PackageAttributes() : base()
        {
        }

        ///<summary>Equality operator. Compares two object references for equality.</summary>
        ///<param name="lhs">LHS of operator.</param><param name="rhs">RHS of operator.</param>
        [SpecialName]
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool op_Equality(PackageAttributes lhs, PackageAttributes rhs)
        {
            if (ReferenceEquals(lhs, rhs))
            {
                return true;
            }
            else if (ReferenceEquals(lhs, null))
            {
                return false;
            }

            return lhs.Equals((object)rhs);
        }

        protected new static void __ForceLinkerToLink__()
        {
            EagleClr.NativePackageAttributeSet.__ForceLinkerToLink__();
        }
    }
}
