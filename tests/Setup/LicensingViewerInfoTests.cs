using GuiClr.App;
using GuiClr.Setup;
using Xunit;

namespace Tests.Setup
{
    /// <summary>
    /// The site licence list sorts each licence row into the active, inactive or invalid group by
    /// its validity as the server reports it (the current names) or as the dialogs set it (the
    /// list's own names).
    /// </summary>
    public class LicensingViewerInfoTests
    {
        [Fact]
        public void ALicenceRowFallsInTheGroupItsValidityAndExpiryGiveIt()
        {
            var current = new LicensingViewerInfo { ValidityFlag = LicenseValidityType.Valid };
            var expired = new LicensingViewerInfo { ValidityFlag = LicenseValidityType.Valid, IsExpired = true };
            var released = new LicensingViewerInfo { ValidityFlag = LicenseValidityType.released, IsExpired = true };
            var refused = new LicensingViewerInfo { ValidityFlag = LicenseValidityType.Invalid };
            var oldKey = new LicensingViewerInfo { ValidityFlag = LicenseValidityType.UpgradeRequired, LicenseVersion = 5 };

            Assert.Equal(LicensingViewerInfo.k_groupActive, current.Group);
            Assert.Equal(LicensingViewerInfo.k_groupInactive, expired.Group);
            Assert.Equal(LicensingViewerInfo.k_groupActive, released.Group);
            Assert.Equal(LicensingViewerInfo.k_groupInvalid, refused.Group);
            Assert.True(oldKey.IsUpgradeRequiredFromV5);
            Assert.False(oldKey.ShouldShowSimpleProductKey);
        }
    }
}
