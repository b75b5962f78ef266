/*
 * Extends classified-object bounding-box data with a temperature reading and a temperature state,
 * passing every other value unchanged to the base constructor.
 */
using GuiClr.Geometry;
using GuiClr.Utils;
using System;
using System.Collections.Generic;
using System.Numerics;

namespace GuiClr.App
{
    public class TemperatureBoundingBoxInfo : ClassifiedObjectBoundingBoxInfo
    {
        public TemperatureBoundingBoxInfo(uint objectId, float classConfidence, DetectionClass objectClass,
            float subclassConfidence, DetectionSubclass objectSubclass, Quad quad, DateTime timestamp,
            Vector2 velocity, List<AnomalousBehavior> anomalousBehaviors, MotionState motionState, Vector3? coordinate,
            Temperature temperature, TemperatureState temperatureState)
            :
            base(objectId, classConfidence, objectClass, subclassConfidence, objectSubclass, quad,
                timestamp, velocity, anomalousBehaviors, motionState, coordinate)
        {
            Temperature = temperature;
            TemperatureState = temperatureState;
        }

        /// <summary>
        /// This property is set only in the constructor; being getter-only, it stays fixed for the
        /// object's lifetime.
        /// </summary>
        public Temperature Temperature { get; }

        // This is an optional field. And hence nullable.
        public TemperatureState? TemperatureState { get; }
    }
}
