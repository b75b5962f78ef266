using GuiClr.App;
using GuiClr.ImagePanel;
using Xunit;

namespace Tests.ImagePanel
{
    /// <summary>
    /// The analytics overlay's filter of classified objects: a person or a vehicle matches only
    /// when its type is ticked, a vehicle kind only when that kind is ticked; other classes and
    /// kinds never match.
    /// </summary>
    public class AnalyticsObjectFilterTests
    {
        [Fact]
        public void Only_the_ticked_object_types_and_vehicle_kinds_match()
        {
            var allTypes = AnalyticObjectTypes.Person | AnalyticObjectTypes.Vehicle | AnalyticObjectTypes.Face;
            Assert.True(AnalyticsPanelHelper.MatchesSelectedDetectionClasses(DetectionClass.person, AnalyticObjectTypes.Person));
            Assert.False(AnalyticsPanelHelper.MatchesSelectedDetectionClasses(DetectionClass.vehicle, AnalyticObjectTypes.Person));
            Assert.True(AnalyticsPanelHelper.MatchesSelectedDetectionClasses(DetectionClass.vehicle, allTypes));
            Assert.False(AnalyticsPanelHelper.MatchesSelectedDetectionClasses(DetectionClass.face, allTypes));

            var trucksAndBuses = AnalyticObjectSubtypes.VehicleTruck | AnalyticObjectSubtypes.VehicleBus;
            Assert.True(AnalyticsPanelHelper.MatchesSelectedDetectionSubclasses(DetectionSubclass.vehicleBus, trucksAndBuses));
            Assert.False(AnalyticsPanelHelper.MatchesSelectedDetectionSubclasses(DetectionSubclass.vehicleCar, trucksAndBuses));
            Assert.False(AnalyticsPanelHelper.MatchesSelectedDetectionSubclasses(DetectionSubclass.humanBody, AnalyticObjectSubtypes.HumanBody));
        }
    }
}
