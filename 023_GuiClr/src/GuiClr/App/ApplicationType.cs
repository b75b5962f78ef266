namespace GuiClr.App
{
    /// <summary>
    /// The values are fixed; entries marked deprecated keep their numbers.
    /// </summary>
    public enum ApplicationType
    {
        Unknown = 0,
        DaemonService = 1,
        DaemonApp = 2,
        Client = 3,
        Player = 4,
        CameraInstallerClientDeprecated = 5,
        CameraInstallerDaemonDeprecated = 6,
        Sdk = 7,
        AdminPanel = 8,
        WebClientDeprecated = 9,
        MfgAppDeprecated = 10,
        VirtualMatrix = 11,
        AnalyticsDaemonService = 12,
        AnalyticsDaemonApp = 13,
        /// <summary>
        /// The report generator, another program on the same login (015's site login shows it no
        /// licence or device warnings); this program is not it.
        /// </summary>
        ReportGenerator = 17,

        /// <summary>
        /// The names the view window (018) checks: the client, the player, the admin panel, and the
        /// local and snapshot tools, which this program is not.
        /// </summary>
        Prinolio = Client,
        StreamReview = Player,
        SiteController = AdminPanel,
        Local = 14,
        Snapshot = 15,
        SnapshotTool = 16,

        /// <summary>
        /// The names data tracking and ClusterOps (019) check: this program is the normal,
        /// standalone client, and the one ClusterOps walks site by site (IndoorEagleEye, as 034's
        /// EnterpriseClient and CrossCut); the one walking the whole catalog is another program.
        /// </summary>
        Standalone = Client,
        NORMAL = Client,
        IndoorEagleEye = Client,
        HomeEagleEye = 19,
        // The name 029's context menu uses for the player of exported video.
        Export = Player,
        /// <summary>
        /// The names 034's search checks: the multi-site client (this program) and the player that
        /// reviews imported exports; the single-system clients and the face-watch program are others.
        /// </summary>
        EnterpriseClient = Client,
        CrossCut = Client,
        Viewer = Client,
        Analyst = Player,
        StandaloneClient = 18,
        Stcss = 19,
        FaceWatch = 20,
        FaceTrack = 21
    }
}
