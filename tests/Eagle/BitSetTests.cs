using EagleClr;
using GuiClr.App;
using Xunit;

namespace Tests.Eagle
{
    /// <summary>
    /// The bit-set wrappers' set operations: Set(other) adds the other set's bits, Flip(other)
    /// toggles them.
    /// </summary>
    public class BitSetTests
    {
        [Fact]
        public void Set_with_another_set_keeps_bits_both_sets_hold()
        {
            using (AnomalyTypeBits bits = new AnomalyTypeBits())
            using (AnomalyTypeBits other = new AnomalyTypeBits())
            {
                bits[AnomalyType.anomalousSpeed] = true;
                other[AnomalyType.anomalousSpeed] = true;
                other[AnomalyType.objectPresence] = true;

                bits.Set(other);

                Assert.True(bits[AnomalyType.anomalousSpeed]);
                Assert.True(bits[AnomalyType.objectPresence]);
            }

            using (VmsGroupPrivileges privileges = new VmsGroupPrivileges())
            using (VmsGroupPrivileges granted = new VmsGroupPrivileges())
            {
                privileges[VmsGroupPrivilege.ViewLiveVideo] = true;
                granted[VmsGroupPrivilege.ViewLiveVideo] = true;
                granted[VmsGroupPrivilege.ExportVideo] = true;

                privileges.Set(granted);

                Assert.True(privileges[VmsGroupPrivilege.ViewLiveVideo]);
                Assert.True(privileges[VmsGroupPrivilege.ExportVideo]);
            }

            using (ServerCaps caps = new ServerCaps())
            using (ServerCaps more = new ServerCaps())
            {
                caps[ServerCap.AlarmEscalation] = true;
                more[ServerCap.AlarmEscalation] = true;
                more[ServerCap.PrivateAccess] = true;

                caps.Set(more);

                Assert.True(caps[ServerCap.AlarmEscalation]);
                Assert.True(caps[ServerCap.PrivateAccess]);
            }

            using (PackageAttributes attributes = new PackageAttributes())
            using (PackageAttributes added = new PackageAttributes())
            {
                attributes[PackageAttribute.Available] = true;
                added[PackageAttribute.Available] = true;
                added[PackageAttribute.Failed] = true;

                attributes.Set(added);

                Assert.True(attributes[PackageAttribute.Available]);
                Assert.True(attributes[PackageAttribute.Failed]);
            }
        }

        [Fact]
        public void Flip_with_another_set_toggles_only_its_bits()
        {
            using (NativeBitSet bits = new NativeBitSet())
            using (NativeBitSet other = new NativeBitSet())
            {
                bits[1] = true;
                bits[2] = true;
                other[1] = true;

                bits.Flip(other);

                Assert.False(bits[1]);
                Assert.True(bits[2]);
            }
        }
    }
}
