/*
 * Groups named numeric codes for system label results, the MMS version, edit status, service
 * manager open modes and the recent workspace entry.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// MSF定数
    /// </summary>
    public static class MSFConstants
    {
        /// <summary>
        /// 正常
        /// </summary>
        public const Int64 MSFERR_SYSTEMLBL_OK = 0xF3010001;
        /// <summary>
        /// The result codes are Int64 because these hex literals exceed Int32.MaxValue; held as
        /// long, they stay positive.
        /// </summary>
        public const Int64 MSFERR_SYSTEMLBL_GENERAL = 0xF3010005;
        public const Int64 MSFERR_SYSTEMLBL_TIMEOUT = 0xF301000E;
        public const Int64 MSFERR_SYSTEMLBL_DISCONNECT = 0xF301000F;
        public const Int64 MSFERR_SYSTEMLBL_INVALID_MMS = 0xF3010016;
        public const Int64 MSFERR_SYSTEMLBL_DATABASETOONEW = 0xF301002A;
        public const Int64 MSFERR_SERVICEMGR_SUCCESS = 0;

        /// <summary>MMS 1.0</summary>
        public const Int64 MSFDEF_SYSTEMLBL_MMS_MAJORVER_1 = 1;
        public const Int64 MSFDEF_SYSTEMLBL_MMS_MINORVER_0 = 0;
        /// <summary>
        /// STATUS_EDIT and STATUS_EDIT_DISABLE share the value 0xA, so comparing a status against
        /// either gives the same answer.
        /// </summary>
        public const Int64 MSFDEF_SYSTEMLBL_STATUS_EDIT = 0xA;
        public const Int64 MSFDEF_SYSTEMLBL_STATUS_EDIT_ENABLE = 0;
        public const Int64 MSFDEF_SYSTEMLBL_STATUS_EDIT_DISABLE = 0xA;
        public const ushort MSFDEF_SERVICEMGR_OPENMODE_NORMAL = 0x0001;
        public const ushort MSFDEF_SERVICEMGR_OPENMODE_READONLY = 0x0002;

        /// <summary>Define the recently open workspace</summary>
        public const Int32 MSF_SERVICE_MNG_RECENT_OPEN_WS = -1;
    }
}
