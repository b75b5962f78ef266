using Pb.Metadata.Annex;
using Xunit;

namespace Tests.Wire
{
    /// <summary>
    /// 016 Metadata.Annex messages on the wire: an object's state and the detection diagnostics are
    /// written and read back.
    /// </summary>
    public class MetadataAnnexTests
    {
        [Fact]
        public void An_objects_state_motion_and_behaviours_survive_the_wire()
        {
            var motion = new Motion { age_ms = 1500, motion_state = MotionState.MOTION_STATE_MOVING, velocity = new Velocity { magnitude = 2.5f, direction = 90f }, number_of_times_moved = 3, seconds_since_last_moved = 4 };
            var state = new ObjectState { motion = motion, world_coordinates = new WorldCoordinates { bottom_center_in_meters = new Point3D { x = 1.5f } } };
            var obj = new Pb.Metadata.Annex.Object { id = 7, object_state = state };
            obj.anomalous_behaviors.Add(new AnomalousBehavior { anomaly_type = 5 });

            var copy = ProtoBuf.Serializer.DeepClone(obj);

            var moved = copy.object_state.motion;
            Assert.Equal(1500UL, moved.age_ms);
            Assert.Equal(MotionState.MOTION_STATE_MOVING, moved.motion_state);
            Assert.Equal(2.5f, moved.velocity.magnitude);
            Assert.Equal(90f, moved.velocity.direction);
            Assert.Equal(3U, moved.number_of_times_moved);
            Assert.Equal(4U, moved.seconds_since_last_moved);
            Assert.Equal(1.5f, copy.object_state.world_coordinates.bottom_center_in_meters.x);
            Assert.Equal(5U, Assert.Single(copy.anomalous_behaviors).anomaly_type);
        }

        [Fact]
        public void Detection_diagnostics_keep_their_regions_heights_and_motion_grid()
        {
            var diagnostics = new ObjectDetectionDiagnostics { region_proposer_diagnostics = new RegionProposerDiagnostics(), camera_calibrator_diagnostics = new CameraCalibratorDiagnostics(), filtered_motion = new Matrix() };
            diagnostics.region_proposer_diagnostics.proposed_regions.Add(new ProposedRegionDiagnostic { cnn_id = 2 });
            diagnostics.camera_calibrator_diagnostics.predicted_heights.Add(new PredictedHeightDiagnostic { target_id = 9 });
            var row = new Row();
            row.elements.Add(new Element { integer = 6 });
            diagnostics.filtered_motion.rows.Add(row);

            var copy = ProtoBuf.Serializer.DeepClone(diagnostics);

            Assert.Equal(2U, Assert.Single(copy.region_proposer_diagnostics.proposed_regions).cnn_id);
            Assert.Equal(9UL, Assert.Single(copy.camera_calibrator_diagnostics.predicted_heights).target_id);
            Assert.Equal(6U, Assert.Single(Assert.Single(copy.filtered_motion.rows).elements).integer);
        }

        [Fact]
        public void Anomaly_and_tamper_detection_settings_survive_the_wire()
        {
            var anomaly = new AnomalyDetectionParameters { anomaly_histogram_parameters = new AnomalyHistogramParameters { learning_period_ms = 60000, speed_probability_threshold = 0.25f, coalescing_proximity = 3 }, calendar = new AnomalyCalendarParameters() };
            var pattern = new ActivityPatternTime();
            pattern.week_time_intervals.Add(new WeekTimeInterval { start = new WeekTime { day_of_week = 1, hour = 8 }, end = new WeekTime { day_of_week = 5, minute = 30 } });
            anomaly.calendar.activity_pattern_times.Add(pattern);
            var tamper = new TamperDetectionParameters { is_tamper_detection_on = true, grace_period_ms = 500, tampering_sensitivity = 7 };

            var copy = ProtoBuf.Serializer.DeepClone(anomaly);
            var histogram = copy.anomaly_histogram_parameters;
            var interval = Assert.Single(Assert.Single(copy.calendar.activity_pattern_times).week_time_intervals);
            var tamperCopy = ProtoBuf.Serializer.DeepClone(tamper);

            Assert.Equal(60000UL, histogram.learning_period_ms);
            Assert.Equal(0.25f, histogram.speed_probability_threshold);
            Assert.Equal(3UL, histogram.coalescing_proximity);
            Assert.Equal(8U, interval.start.hour);
            Assert.Equal(30U, interval.end.minute);
            Assert.True(tamperCopy.is_tamper_detection_on);
            Assert.Equal(7U, tamperCopy.tampering_sensitivity);
            Assert.NotNull(ProtoBuf.Serializer.DeepClone(new Anomaly { shape = new Shape() }).shape);
        }

        [Fact]
        public void Ad_hoc_diagnostics_keep_their_value_lists()
        {
            var adHoc = new AdHocDiagnostics();
            adHoc.integers.Add(42);
            adHoc.floats.Add(0.5f);
            adHoc.strings.Add("note");

            var copy = ProtoBuf.Serializer.DeepClone(adHoc);

            Assert.Equal(42UL, Assert.Single(copy.integers));
            Assert.Equal(0.5f, Assert.Single(copy.floats));
            Assert.Equal("note", Assert.Single(copy.strings));
        }
    }
}
