/*
 * Base class for cloud JSON models that gives them value semantics through their serialized form.
 * ToString renders the object as JSON with Newtonsoft. Equals, ==, GetHashCode and CompareTo all
 * reduce to ordinal-free string comparison or hashing of that JSON text, so two instances match
 * exactly when every serialized property matches.
 */
using System;
using Newtonsoft.Json;

namespace GuiClr.App.LoginMgmt
{
    public abstract class CloudData : IComparable<CloudData>, IEquatable<CloudData>
    {
        public static bool operator ==(CloudData a, CloudData b)
        {
            if (ReferenceEquals(a, null))
            {
                // Two null references compare equal, and a null never equals a non-null instance.
                return ReferenceEquals(b, null);
            }
            return a.Equals(b);
        }

        public static bool operator !=(CloudData a, CloudData b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

        public override bool Equals(object obj)
        {
            var server = obj as CloudData;
            if (!ReferenceEquals(server, null))
            {
                return Equals(server);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Requires a non-null other, since it calls other.ToString() directly.
        /// </summary>
        public int CompareTo(CloudData other)
        {
            return ToString().CompareTo(other.ToString());
        }

        public int SortByNameAscending(string a, string b)
        {
            // A null a yields 1, so it sorts after b, even when b is also null.
            return a?.CompareTo(b) ?? 1;
        }

        public bool Equals(CloudData other)
        {
            return !ReferenceEquals(other, null) && CompareTo(other) == 0;
        }
    }
}
