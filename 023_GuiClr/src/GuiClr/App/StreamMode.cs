namespace GuiClr.App
{
    /// <summary>
    /// What a panel or a stream group shows: live video, recorded video (replay), an export or a
    /// saved still, metadata only. A panel's allowed modes combine as flags; a mixed group holds
    /// live and recorded streams. The lower-case names are the saved views' (a saved view's panel
    /// shows live or recorded video), and Playback and Recorded name replay too.
    /// </summary>
    [System.Flags]
    public enum StreamMode
    {
        None = 0,
        Live = 1,
        Replay = 2,
        Export = 4,
        Saved = 8,
        Metadata = 16,
        Mixed = Live | Replay,
        Playback = Replay,
        Recorded = Replay,
        unknown = None,
        live = Live,
        playback = Replay,
        /// <summary>
        /// An alarm popup's group: the alarm's live video and its recorded activations.
        /// </summary>
        POPUP_ALARM = Mixed,
        /// <summary>
        /// The view window's names (018): a view opened live (View, HighRes), live PTZ control and
        /// intercom calls, a controller's near-live and scrubbing (close call) modes, a replay of
        /// both live and recorded video, a paused feed.
        /// </summary>
        Unknown = None,
        LIVE = Live,
        View = Live,
        HighRes = Live,
        Ptz = Live,
        StreamIntercom = Live,
        NearLive = Live,
        CloseCall = Replay,
        Paused = Replay,
        PlayBoth = Mixed,
        // The wire enum's names, as 019's ActiveObjectTracker uses them.
        STREAM_MODE_LIVE = Live,
        STREAM_MODE_PLAYBACK = Replay,
        // ViewPanelStreamModeCommand's (019) name for replay.
        RECORDED = Replay,
        // The names 029's context menu and PTZ overlay use.
        LiveVideo = Live,
        ReplayVideo = Replay,
        recorded = Replay,
        // The name 029's focus-of-attention panel uses.
        PLAYBACK = Replay,
        // 034's POS search marks the grid's cameras active as live tiles.
        Grid = Live,
        // The camera region form's (031) default: the full live stream.
        Full = Live,
        // The older export task's (018 ExportTask) snapshot: the export job's stream.
        Snapshot = Export,
        // The microphone page's (021) listening stream: the camera's live audio.
        EchoCancelledNrDevice0 = Live
    }
}
