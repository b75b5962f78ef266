/*
 * Holds sixteen unsigned 16-bit feature counts and gives them value-style behaviour: copying,
 * saturating addition, a per-feature minimum, equality, hashing and access by property name. Each
 * of these walks the public properties through reflection instead of naming them, so a new ushort
 * property is picked up everywhere without further changes. The operators build and return new
 * instances and leave their operands untouched. This lets the eligibility pipeline replace
 * dictionary entries with += without altering the objects it was given.
 */
using System;
using System.Linq;
using System.Reflection;

namespace LicenseLibrary
{
    /// <summary>
    /// Contains a user-defined number of each feature
    /// </summary>
    public sealed class FeatureCounts : IEquatable<FeatureCounts>
    {
        public FeatureCounts()
        {
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        public FeatureCounts(FeatureCounts other)
        {
            // Copies field by field through reflection, so the new instance shares no state with
            // other and covers every property without listing them.
            foreach (var t in typeof(FeatureCounts).GetProperties())
            {
                t.SetValue(this, (ushort) t.GetValue(other));
            }
        }

        /// <summary>
        /// The reflection loops unbox each value with a (ushort) cast, so a property of any other
        /// type would throw InvalidCastException in those loops.
        /// </summary>
        public ushort DeviceConnections { get; set; }
        public ushort LANClients { get; set; }
        public ushort LprChannels { get; set; }
        public ushort SdkClients { get; set; }
        public ushort IntegrationClients { get; set; }
        public ushort AudioChannels { get; set; }
        public ushort TextTransactSources { get; set; }
        public ushort SpeakerChannels { get; set; }
        public ushort GatewayConnections { get; set; }
        public ushort AnalyticsChannels { get; set; }
        public ushort FailoverChannels { get; set; }
        public ushort OpenAlprChannels { get; set; }
        public ushort IntegrationWEPClients { get; set; }
        public ushort FaceMatchChannels { get; set; }
        public ushort FipsDeviceConnections { get; set; }
        public ushort WeaponDetectionChannels { get; set; }

        internal bool ContainsFeatures()
        {
            // True as soon as one count is non-zero; an all-zero instance, such as a freshly
            // constructed one, reports no features.
            return typeof(FeatureCounts).GetProperties().Any(property => (ushort) property.GetValue(this) != 0);
        }

        internal static FeatureCounts MinimumFeatures(FeatureCounts features1, FeatureCounts features2)
        {
            var result = new FeatureCounts();
            // Takes the smaller value feature by feature, e.g. DeviceConnections 30 and 24 gives
            // 24 while AudioChannels 5 and 65535 gives 5.
            foreach (var property in typeof(FeatureCounts).GetProperties())
            {
                var a = (ushort) property.GetValue(features1);
                var b = (ushort) property.GetValue(features2);
                property.SetValue(result, Math.Min(a, b));
            }

            return result;
        }

        internal ushort? GetPropertyValue(string propertyName)
        {
            // Returns null when no public property has that exact, case-sensitive name, so callers
            // can tell an unknown name from a zero count.
            return (ushort?) typeof(FeatureCounts).GetProperty(propertyName)?.GetValue(this);
        }

        internal bool SetPropertyValue(string propertyName, ushort value)
        {
            // Unknown names leave the instance unchanged and report false rather than throwing.
            var featureProperty = typeof(FeatureCounts).GetProperty(propertyName);
            if (featureProperty == null)
            {
                return false;
            }

            featureProperty.SetValue(this, value);
            return true;
        }

        public static FeatureCounts operator +(FeatureCounts lhs, FeatureCounts rhs)
        {
            var features = new FeatureCounts();
            foreach (var property in typeof(FeatureCounts).GetProperties())
            {
                ushort lhsValue = (ushort) property.GetValue(lhs);
                // Adding two ushort values yields an int, so the sum cannot wrap before the clamp
                // below.
                int rhsValue = ((ushort) property.GetValue(rhs) + lhsValue);
                // Saturates at the ushort maximum: 65000 + 1000 = 66000 is stored as 65535 rather
                // than wrapping to 464.
                rhsValue = (rhsValue > UInt16.MaxValue) ? UInt16.MaxValue : rhsValue;
                property.SetValue(features, (ushort) rhsValue);
            }

            return features;
        }

        public static FeatureCounts Add(FeatureCounts lhs, FeatureCounts rhs)
        {
            return lhs + rhs;
        }

        public bool Equals(FeatureCounts other)
        {
            // Compares by value, so two separate instances with identical counts are equal.
            return typeof(FeatureCounts).GetProperties().All(property => (ushort) property.GetValue(this) == (ushort) property.GetValue(other));
        }

        public override bool Equals(object obj)
        {
            var featureCounts = obj as FeatureCounts;
            return featureCounts != null && Equals(featureCounts);
        }

        public override int GetHashCode()
        {
            // Combines the per-feature hashes with XOR, which keeps the result independent of the
            // order the properties come back in and consistent with Equals.
            int hash = 0;
            foreach (var property in typeof(FeatureCounts).GetProperties())
            {
                hash = hash ^ ((ushort) property.GetValue(this)).GetHashCode();
            }

            return hash;
        }
    }
}
