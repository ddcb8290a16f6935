/*
 * Holds one system's number and its system info, which is either base-type or baseless, and
 * IsBaseLess decides which of the two info fields SystemInfo returns.
 */
using System.Windows.Forms;

using EVNORIX3.Common.utility;
using EVNORIX3SystemConfig;
using RegistryManager.CurrentUser;

namespace EVNORIX3ConnectionSetting
{
    /// <summary>
    /// getSysInfoList fills this with SystemNo, IsBaseLess and the matching info field, while the
    /// other info field keeps its constructor default.
    /// </summary>
    public class SystemData
    {

        //--------------------------------------
        #region　変数

        /// <summary>
        /// システム数と一致しているかのフラグ
        /// </summary>
        public bool SysMatchFlg;

        /// <summary>
        /// システム番号
        /// </summary>
        public ushort SystemNo;

        /// <summary>
        /// ベースのシステム情報
        /// </summary>
        public IGXS3SystemInfoBaseType SystemInfoBaseType;

        /// <summary>
        /// ベースレスのシステム情報
        /// </summary>
        public IGXS3SystemInfoBaseLess SystemInfoBaseLess;

        /// <summary>
        /// ベースレスかをチェック
        /// </summary>
        public bool IsBaseLess;

        /// <summary>
        /// システム情報
        /// </summary>
        public IGXS3SystemInfo SystemInfo
        {
            get
            {
                // When IsBaseLess is false, the base-type field is returned, so a newly
                // constructed instance returns the base-type object created in the constructor.
                if (!IsBaseLess)
                {
                    return SystemInfoBaseType;
                }
                else
                {
                    return SystemInfoBaseLess;
                }
            }
        }
        #endregion
        //------------------------------------

        //---------------------------
        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemData()
        {
            //システム数と一致しているかのフラグ
            SysMatchFlg = false;
            //システム番号
            SystemNo = 0;
            //ベースのシステム情報
            SystemInfoBaseType = new EVNORIX3SystemInfoBaseType();
            //ベースレスのシステム情報
            SystemInfoBaseLess = new EVNORIX3SystemInfoBaseLess();
            //ベースレスかをチェック
            IsBaseLess = false;
        }
        #endregion
        //---------------------------
    }
}
