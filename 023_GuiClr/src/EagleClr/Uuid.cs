namespace EagleClr
{
    using System;

    /// <summary>
    /// A managed uuid, as the callers make new ids (Generate) and read them from their text form.
    /// </summary>
    public sealed class Uuid : IEquatable<Uuid>
    {
        private readonly Guid m_value;

        public Uuid(Guid value)
        {
            m_value = value;
        }

        /// <summary>
        /// The all-zero uuid: no id.
        /// </summary>
        public static readonly Uuid Empty = new Uuid(Guid.Empty);

        public static Uuid FromByteArray(byte[] bytes)
        {
            return new Uuid(new Guid(bytes));
        }

        public static bool operator ==(Uuid lhs, Uuid rhs)
        {
            return ReferenceEquals(lhs, null) ? ReferenceEquals(rhs, null) : lhs.Equals(rhs);
        }

        public static bool operator !=(Uuid lhs, Uuid rhs)
        {
            return !(lhs == rhs);
        }

        public static Uuid Generate()
        {
            return new Uuid(Guid.NewGuid());
        }

        public static Uuid FromUuidString(string text)
        {
            return new Uuid(Guid.Parse(text));
        }

        public byte[] ToByteArray()
        {
            return m_value.ToByteArray();
        }

        public bool Equals(Uuid other)
        {
            return !ReferenceEquals(other, null) && m_value == other.m_value;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Uuid);
        }

        public override int GetHashCode()
        {
            return m_value.GetHashCode();
        }

        public override string ToString()
        {
            return m_value.ToString();
        }
    }
}
