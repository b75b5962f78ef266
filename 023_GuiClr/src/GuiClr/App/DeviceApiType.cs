namespace GuiClr.App
{
    /// <summary>
    /// Values are implicit: Unknown is 0 and LocalDigitalIo is 19.
    /// </summary>
    public enum DeviceApiType
    {
        Unknown,
        GalrarelSoap,
        AxisVapix,
        PanasonicHttp,
        ArecontHttp,
        SonyHttp,
        SamsungHttp,
        SanyoHttp,
        OnvifSoap,
        MobotixHttp,
        VideoIqHttp,
        ActiHttp,
        PelcoSoap,
        IqEyeHttp,
        MoxaModbus,
        GenericRtsp,
        BoschHttp,
        VideoIqRialtoHttp,
        LocalDigitalIo,
        /// <summary>
        /// This is set to 20 explicitly, so the two following entries become 21 and 22.
        /// </summary>
        LantronixTcp = 20,
        TcpServer,
        GalrarelLegacySoap,

        // leave gap for more cleanly implemented/built-in drivers as Mfg
        ExperimentalDriver = 999,

        /// <summary>
        /// The vendor names 019's DeviceApiTypeConverter shows; Adtec devices are the local
        /// digital I/O.
        /// </summary>
        Galrarel = GalrarelSoap,
        Axis = AxisVapix,
        Panasonic = PanasonicHttp,
        Arecont = ArecontHttp,
        Sony = SonyHttp,
        Samsung = SamsungHttp,
        Sanyo = SanyoHttp,
        Onvif = OnvifSoap,
        Mobotix = MobotixHttp,
        VideoIq = VideoIqHttp,
        Pelco = PelcoSoap,
        Iqeye = IqEyeHttp,
        Moxa = MoxaModbus,
        BoschCgi = BoschHttp,
        Adtec = LocalDigitalIo,
        Lantronix = LantronixTcp,
        GalrarelLegacy = GalrarelLegacySoap,
        /// <summary>The site health's (015) feature server driver, whose roots it leaves out; a value of its own.</summary>
        IcrFeatureServer = 23,
        // The setup pages' (021) API types that no member here names (free values): the two
        // device replacement refuses, and the roots SetupPanel names by their API type.
        CREE_API = 24,
        CREE_INTAKE_8RU_PRODUCTION_VMD_1804_API = 25,
        EagleMediaSystem = 26,
        // The device replacement dialog's (021) preferred API: the maker's own.
        NATIVE_API = GalrarelSoap
    }
}
