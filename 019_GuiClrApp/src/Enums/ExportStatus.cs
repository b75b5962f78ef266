namespace GuiClr.App.Enums
{
    /// <summary>
    /// Does not follow the C# enumeration literal convention
    ///  so we can write an XML document directly from this enumeration.
    /// Client converts these values to ExportJobState.
    /// </summary>
    public enum ExportStatus
    {
        /// <summary>
        /// Names are written straight to XML. Values from NoFrame onward are failure or partial
        /// results that the client maps to ExportJobState.
        /// </summary>
        InProgress,
        InProgressAwaitingDisc,
        InProgressDiscInitializingRecorder,
        InProgressDiscCalibratingPower,
        InProgressDiscWritingData,
        InProgressDiscFinalization,
        InProgressDiscVerifying,
        InProgressDiscFileComplete,
        Done,
        NoFrame,
        IncompleteRange,
        IncompleteFrameCount,
        Interrupted,
        Unregistered,
        ConnectionError,
        WriteError,
        DiscBurnError,
        DiscSpaceError,
        EncoderError,
        ServerError,
        PrintError,
        AuthorizationError,

        /// <summary>
        /// Progress reports that the export job proxy (018) takes apart from the above: the
        /// encoder starting, ready, information updates, shutting down.
        /// </summary>
        InitializingEncoder,
        Ready,
        DisplayInfoUpdate,
        DiscInfoUpdate,
        ShuttingDown,

        /// <summary>
        /// The names the export job proxy (018) uses for the reports above.
        /// </summary>
        InsufficientSpace = InProgressAwaitingDisc,
        InitializingDiscWriter = InProgressDiscInitializingRecorder,
        Burning = InProgressDiscWritingData,
        FinalizingDisc = InProgressDiscFinalization,
        VerifyingDisc = InProgressDiscVerifying,
        Complete = Done,
        NoFrames = NoFrame,
        WriteErrorFile = DiscBurnError,
        SpaceError = DiscSpaceError,
        ServerStop = ServerError
    }
}
