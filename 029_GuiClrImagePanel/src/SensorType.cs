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
        roi, beam, none
    }
}
