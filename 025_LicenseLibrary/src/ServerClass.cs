/*
 * Wraps a server edition value and gives it value semantics: equality, hashing, ordering and
 * string form all come from the edition alone. Instances can therefore serve as sorted or hashed
 * dictionary keys. It also defines which editions count as valid and the step from an edition to
 * the one below it, used by trickle-down and edition upgrades. CommonEditionList fixes the three
 * editions that every per-version table is padded with and that limits apply to.
 */
using System;
using System.Collections.Generic;

namespace LicenseLibrary
{
    public class ServerClass : IComparable
    {
        /// <summary>
        /// Ordered Core, Standard, Enterprise; callers that reverse it get Enterprise first.
        /// </summary>
        private static readonly List<ServerClass> s_commonEditionList = new List<ServerClass>
        {
            new ServerClass(LicenseServerEdition.Core),
            new ServerClass(LicenseServerEdition.Standard),
            new ServerClass(LicenseServerEdition.Enterprise)
        };

        private LicenseServerEdition m_edition;

        public LicenseServerEdition Edition
        {
            // Any integer that is not a named enum value, e.g. 3, is stored as Invalid, so Edition
            // never holds an undefined value.
            set => m_edition = (System.Enum.IsDefined(typeof(LicenseServerEdition), value) == true)
                ? value
                : LicenseServerEdition.Invalid;
            get => m_edition;
        }

        public static IReadOnlyCollection<ServerClass> CommonEditionList { get => s_commonEditionList; }

        public ServerClass()
        {
            Edition = LicenseServerEdition.Invalid;
        }

        public ServerClass(LicenseServerEdition edition)
        {
            Edition = edition;
        }

        /// <summary>
        /// Lets TryGetLowerEdition build an arbitrary edition number, which the setter then
        /// normalises.
        /// </summary>
        private ServerClass(int editionInt)
        {
            Edition = (LicenseServerEdition) editionInt;
        }

        public bool IsValid()
        {
            // Deprecated editions 64 through 129 are treated as invalid, while Universal (255) is
            // valid.
            bool isReverseInvalidRange =
                (Edition >= LicenseServerEdition.DeprecatedBegin) && (Edition <= LicenseServerEdition.DeprecatedEnd);
            return Edition != LicenseServerEdition.Invalid && isReverseInvalidRange == false;
        }

        internal bool TryGetLowerEdition(out ServerClass lowerEdition)
        {
            if (!IsValid())
            {
                lowerEdition = new ServerClass();
                return false;
            }

            // Lower means the next enum value: Enterprise 0 gives Standard 1 and Standard gives
            // Core 2. Core gives 3 and Universal gives 256, which the setter turns into Invalid,
            // so the result is false.
            lowerEdition = new ServerClass((int) Edition + 1);
            return lowerEdition.IsValid();
        }

        public static bool operator ==(ServerClass lhs, ServerClass rhs)
        {
            // Object.Equals handles nulls without calling this operator again: two nulls are equal
            // and a single null is unequal.
            if (Object.Equals(rhs, null) || Object.Equals(lhs, null))
                return Object.Equals(rhs, lhs);
            return lhs.Edition == rhs.Edition;
        }

        public static bool operator !=(ServerClass lhs, ServerClass rhs)
        {
            return !(lhs == rhs);
        }

        public static bool operator <(ServerClass lhs, ServerClass rhs)
        {
            // A null left operand compares as false for every ordering operator.
            return lhs != null && lhs.CompareTo(rhs) < 0;
        }

        public static bool operator >(ServerClass lhs, ServerClass rhs)
        {
            return lhs != null && lhs.CompareTo(rhs) > 0;
        }

        public static bool operator <=(ServerClass lhs, ServerClass rhs)
        {
            return lhs != null && lhs.CompareTo(rhs) <= 0;
        }

        public static bool operator >=(ServerClass lhs, ServerClass rhs)
        {
            return lhs != null && lhs.CompareTo(rhs) >= 0;
        }

        public override bool Equals(object obj)
        {
            var serverClass = obj as ServerClass;
            return this == serverClass;
        }

        public override int GetHashCode()
        {
            return Edition.GetHashCode();
        }

        public override string ToString()
        {
            return Edition.ToString();
        }

        public int CompareTo(object obj)
        {
            var rhs = obj as ServerClass;
            // Orders by numeric edition value, so a SortedDictionary lists Enterprise, Standard,
            // Core, Universal, and any instance sorts after null.
            return (rhs == null) ? 1 : Edition.CompareTo(rhs.Edition);
        }
    }
}
