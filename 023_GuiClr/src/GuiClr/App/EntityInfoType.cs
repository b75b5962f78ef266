namespace GuiClr.App {
    /// <summary>
    /// Zero is unknown; the others are fixed entity kinds.
    /// </summary>
    public enum EntityInfoType {
        unknown = 0,
        camera = 1,
        monitor = 2,
        microphone = 3,
        speaker = 4,
        digitalInput = 5,
        digitalOutput = 6,
        serialPort = 7,
        ptz = 8,
        analyticChannel = 9,
        presenceDetector = 10,

        /// <summary>
        /// The names the view window (018) uses.
        /// </summary>
        Camera = camera,
        Ptz = ptz,
        EtCamera = camera,
        // ClusterOps (019): the IP devices it searches are the cameras.
        IpDevice = camera,
        // The appearance search server page (021): its entities are the cameras.
        AnyCamera = camera,
        // The map's device placer (013): the camera devices.
        Device = camera,
        // The unified analytics server page (021): its source devices are the cameras; the
        // network page counts encoders apart from cameras, which no member here names (a free value).
        SourceDevice = camera,
        Encoder = 11,
        // The speaker page (021).
        Speaker = speaker,
        // The microphone page (021): a device's video channels and its audio inputs.
        InnerDataStream = camera,
        AudInput = microphone,
        // The analytics pages (021): the PTZ controller entity holding the PTZ capabilities.
        PtzController = ptz,
        PtzCapabilities = ptz
    }
}
