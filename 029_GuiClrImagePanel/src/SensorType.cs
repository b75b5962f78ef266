namespace GuiClr.ImagePanel
{
    /// <summary>
    /// The type of sensor.
    /// </summary>
    public enum SensorType
    {
        /// <summary>
        /// Members have no explicit values, so roi is 0, beam 1 and none 2; reordering changes the
        /// stored numbers.
        /// </summary>
        roi, beam, none,
        // The analytics setup pages' (021) names for the same kinds: a region (also drawn as a
        // rectangle, and the camera's kind of zone), a tripwire (the radar's kind of zone), and no
        // zone (unknown before a rule is chosen).
        Roi = roi,
        Rectangle = roi,
        Camera = roi,
        Beam = beam,
        Radar = beam,
        None = none,
        Unknown = none
    }
}
