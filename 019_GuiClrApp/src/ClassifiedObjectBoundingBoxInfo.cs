/*
 * Holds one classified detection as a set of read-only values: identity, class and subclass with
 * their confidences, a Quad, a timestamp, a 2D velocity, anomalous behaviours, a motion state and
 * an optional 3D world coordinate. Every value is fixed by the constructor and exposed through
 * get-only properties.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using Vector3 = System.Numerics.Vector3;
using GuiClr.Geometry;

namespace GuiClr.App
{
    public class ClassifiedObjectBoundingBoxInfo : IBoundingBoxInfo
    {
        /// <summary>
        /// Each confidence parameter comes before its class or subclass, the reverse of the
        /// property order, so positional callers must keep that sequence.
        /// </summary>
        public ClassifiedObjectBoundingBoxInfo(uint objectId, float classConfidence, DetectionClass objectClass, float subclassConfidence, DetectionSubclass objectSubclass, Quad quad, DateTime timestamp, Vector2 velocity, List<AnomalousBehavior> anomalousBehaviors, MotionState motionState, Vector3? coordinate)
        {
            ObjectId = objectId;
            ObjectClass = objectClass;
            ClassConfidence = classConfidence;
            ObjectSubclass = objectSubclass;
            SubclassConfidence = subclassConfidence;
            Quad = quad;
            Timestamp = timestamp;
            Velocity_PixelsPerSecond = velocity;
            // The caller's list instance is stored as given, so later changes to that list show
            // through AnomalousBehaviors.
            AnomalousBehaviors = anomalousBehaviors;
            MotionState = motionState;
            WorldCoordinate = coordinate;
        }

        public uint ObjectId { get; }
        public DetectionClass ObjectClass { get; }
        public float ClassConfidence { get; }
        public DetectionSubclass ObjectSubclass { get; }
        public float SubclassConfidence { get; }
        public Quad Quad { get; }
        public DateTime Timestamp { get; }
        public Vector2 Velocity_PixelsPerSecond { get; }
        public List<AnomalousBehavior> AnomalousBehaviors { get; }
        public MotionState MotionState { get; }
        public Vector3? WorldCoordinate { get; }
    }
}
