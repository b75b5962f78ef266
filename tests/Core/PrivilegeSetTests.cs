using GuiClr.App;
using Xunit;

namespace Tests.Core
{
    /// <summary>
    /// The group privilege set that the user pages and the permission checks read: every privilege
    /// offset (there are more than 64) keeps its own bit, and the set operations compare whole sets.
    /// </summary>
    public class PrivilegeSetTests
    {
        [Fact]
        public void PrivilegesBeyondTheFirstBlockKeepTheirOwnBits()
        {
            var privileges = new VmsGroupPrivileges();
            privileges[VmsGroupPrivilege.ViewLiveVideo] = true;
            privileges[VmsGroupPrivilege.SpecifiedObjects] = true;

            Assert.True(privileges[VmsGroupPrivilege.SpecifiedObjects]);
            Assert.False(privileges[(int)VmsGroupPrivilege.SpecifiedObjects - 64]);
            Assert.Equal(2, privileges.Count);

            privileges[VmsGroupPrivilege.SpecifiedObjects] = false;
            Assert.False(privileges[VmsGroupPrivilege.SpecifiedObjects]);
            Assert.True(privileges[VmsGroupPrivilege.ViewLiveVideo]);
        }

        [Fact]
        public void SetsCompareAsWholes()
        {
            var some = new VmsGroupPrivileges();
            some[VmsGroupPrivilege.ClusterOperations] = true;
            var more = new VmsGroupPrivileges(some);
            more[VmsGroupPrivilege.ViewRecordedVideo] = true;

            Assert.True(some.IsProperSubsetOf(more));
            Assert.True(more.IsSupersetOf(some));
            Assert.False(some == more);
            Assert.True(some.Test(more));

            more.Subtract(some);
            Assert.False(more[VmsGroupPrivilege.ClusterOperations]);
            Assert.True(new VmsGroupPrivileges(some) == some);
        }
    }
}
