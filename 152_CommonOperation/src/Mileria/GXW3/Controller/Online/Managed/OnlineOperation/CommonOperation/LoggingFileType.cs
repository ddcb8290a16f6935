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
    }
}
