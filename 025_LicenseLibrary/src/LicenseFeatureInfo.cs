/*
 * Describes one licence: its category, server class, major version and feature counts. Equality
 * compares all four by value, which is how the free-upgrade step detects a synthetic licence that
 * already exists.
 */
using System;

namespace LicenseLibrary
{
    public sealed class LicenseFeatureInfo : IEquatable<LicenseFeatureInfo>
    {
        public LicenseCategory ChannelType { get; set; }
        public ServerClass ServerClass { get; set; }
        public uint MajorVersion { get; set; }
        public FeatureCounts FeatureCounts { get; set; }

        public bool Equals(LicenseFeatureInfo other)
        {
            if (ReferenceEquals(this, other)) return true;
            if (other is null) return false;
            // ServerClass is compared with its overloaded == by edition, and FeatureCounts by
            // value, so separately built records with the same data are equal.
            return ChannelType == other.ChannelType &&
                   ServerClass == other.ServerClass &&
                   MajorVersion == other.MajorVersion &&
                   FeatureCounts.Equals(other.FeatureCounts);
        }

        public override bool Equals(object obj)
        {
            var licenseFeatureInfo = obj as LicenseFeatureInfo;
            return licenseFeatureInfo != null && Equals(licenseFeatureInfo);
        }

        public override int GetHashCode()
        {
            // XOR of the parts' hashes, each of which is value-based, so equal records hash alike
            // as Equals requires.
            return ChannelType.GetHashCode() ^ ServerClass.GetHashCode() ^ MajorVersion.GetHashCode() ^
                   FeatureCounts.GetHashCode();
        }
    }
}
