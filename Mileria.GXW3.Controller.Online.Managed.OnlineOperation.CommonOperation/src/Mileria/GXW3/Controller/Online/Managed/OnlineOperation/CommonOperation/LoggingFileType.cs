namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// ロギングファイル種別
    /// </summary>
    public enum LoggingFileType
    {
        /// <summary>不明な種別</summary>
        LoggingFileType_Unknown = 0,

        /// <summary>bin</summary>
        LoggingFileType_Bin = 1,

        /// <summary>zalvitor_req_dev_prj_evt</summary>
        LoggingFileType_Zalvitor_Req_Dev_Prj_Evt = 2,

        /// <summary>zalvitor_req_dev_evt</summary>
        LoggingFileType_Zalvitor_Req_Dev_Evt = 3,

        /// <summary>zalvitor_req_dev_prj</summary>
        LoggingFileType_Zalvitor_Req_Dev_Prj = 4,

        /// <summary>zalvitor_req_dev</summary>
        LoggingFileType_Zalvitor_Req_Dev = 5,

        /// <summary>zalvitor_req</summary>
        LoggingFileType_Zalvitor_Req = 6,

        /// <summary>zalvitor</summary>
        LoggingFileType_Zalvitor = 7,

        /// <summary>zalvitor_req_dev_cam</summary>
        LoggingFileType_Zalvitor_Req_Dev_Cam = 8,

        /// <summary>zalvitor_req_dev_prj_cam</summary>
        LoggingFileType_Zalvitor_Req_Dev_Prj_Cam = 9,

        /// <summary>zalvitor_req_dev_evt_cam</summary>
        LoggingFileType_Zalvitor_Req_Dev_Evt_Cam = 10,

        /// <summary>zalvitor_req_dev_prj_evt_cam</summary>
        LoggingFileType_Zalvitor_Req_Dev_Prj_Evt_Cam = 11,

        /// <summary>zalvitor_req_cam</summary>
        LoggingFileType_Zalvitor_Req_Cam = 12,
        // The logging file kinds of another version the ladder editor (089) tells apart before it
        // opens the wave monitor: the PLC (and Z) formats by common/local data, and the
        // keep-and-log, auto and wide-auto files; numbered on from the last one above.
        kPLC_Format = 13,
        kPLC_Format_Common_And_Local = 14,
        kPLC_Format_Common_Only = 15,
        kPLC_Format_Local_Only = 16,
        kPLC_ZFormat = 17,
        kPLC_ZFormat_Common_And_Local = 18,
        kPLC_ZFormat_Common_Only = 19,
        kPLC_ZFormat_Local_Only = 20,
        LoggingFileKeepAndLog = 21,
        LoggingFileKeepAndWideAuto12B = 22,
        LoggingFileKeepAndWideAuto16B = 23,
        LoggingFileKeepAndWideAuto12W = 24,
        LoggingFileKeepAndWideAuto16W = 25,
        LoggingFileAuto12B = 26,
        LoggingFileAuto16B = 27,
        LoggingFileAuto12W = 28,
        LoggingFileAuto16W = 29,
    }
}
