namespace GuiClr.App
{
    // The native time callbacks; the pointers are valid only during the call.

    internal unsafe delegate void SysTimeHandler(Eagle.SysTime* time);

    internal unsafe delegate void SysTimeSysTimeHandler(Eagle.SysTime* start, Eagle.SysTime* end);

    internal unsafe delegate void SysTimeTypeHandler(Eagle.SysTime* time, CmnSys.SetTimeType_t* type);
}
