/*
 * Builds the list of systems available for connection setting, using the given culture for
 * resource strings. The constructor refreshes and loads the unit code database once.
 * getSysInfoList then scans system numbers from 1 to the configured limit and initializes each
 * system's state. For each system whose state mode is 1, it loads system info through that
 * database, wraps it in a SystemData marked as baseless or base-type, and keeps it only if it has
 * base or channel data.
 */
using System;
using System.Collections.Generic;
using EVNORIX3SystemConfig;
using System.Globalization;
using EVNORIX3ConnectionSetting.Properties;
using RegistryManager.CurrentUser;
using EVNORIX3.Common.utility;
namespace EVNORIX3ConnectionSetting
{
    public class ConvertSysInfo
    {
        //------------------------
        #region 変数

        private CultureInfo _culture;
        /// <summary>
        /// Shared by every LoadSystemInfo call in getSysInfoList, so the constructor must load it
        /// before that method runs.
        /// </summary>
        private EVNORIX3UnitCodeDB _codedb;

        #endregion
        //------------------------
 
        //----------------------------
        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="culture">表示言語</param>
        public ConvertSysInfo(CultureInfo culture)
        {
            _culture = culture;
            // 言語リソースの指定
            Resources.Culture = culture;
            // 各種DBの更新
            _codedb = new EVNORIX3UnitCodeDB();
            // The update runs before the load, so the in-memory copy used for lookups matches the
            // refreshed local database.
            _codedb.UpdateLocalDB();
            _codedb.LoadLocalDB();
        }
        #endregion
        //----------------------------

        /// <summary>
        /// システム情報の取得
        /// </summary>
        /// <returns>システム情報のリスト</returns>
        public List<SystemData> getSysInfoList()
        {
            // Inclusive upper bound of the scan below: a limit of 4 checks systems 1 through 4,
            // and a limit of 0 returns an empty list.
            uint systemNum = new Evnorix3Section().GetValueNameSystemLimit();

            List<SystemData> res = new List<SystemData>();

            // システム状態取得（チェックボックスにチェック有無にかかわらず全システム接続チェックを行う）
            // NOTE:COMWrapper()を抜けたときにReleaseComObject()される
            using (COMWrapper<EVNORIX3SystemStateList> systemStateList = new COMWrapper<EVNORIX3SystemStateList>(new EVNORIX3SystemStateList()))
            {
                // 全てのシステムで個別の操作ができる状態にして情報を取得する。
                byte startRemoscID = 1;
                for (byte sysNo = startRemoscID; sysNo <= systemNum; sysNo++)
                {
                    // 指定Remocに接続をして、システム状態を取得状態にする
                    new EVNORIX3SystemState().Initialize(sysNo);
                    // 取得したシステム状態が個別操作可能な場合、システム情報を取得する。
                    if (systemStateList.Object[sysNo].Mode == 1)
                    {
                        EVNORIX3SystemInfoHolder sysInfoHolder = new EVNORIX3SystemInfoHolder();
                        // The holder is bound to this system number before its info is loaded.
                        sysInfoHolder.Initialize(sysNo);

                        SystemData sysData = new SystemData();

                        sysData.SystemNo = sysNo;
                        

                        if (sysInfoHolder.LoadSystemInfo(_codedb).IsBaseLess())
                        {
                            sysData.IsBaseLess = true;
                            sysData.SystemInfoBaseLess = sysInfoHolder.LoadSystemInfo(_codedb) as EVNORIX3SystemInfoBaseLess;
                        }
                        else
                        {

                            sysData.IsBaseLess = false;

                            sysData.SystemInfoBaseType = sysInfoHolder.LoadSystemInfo(_codedb) as EVNORIX3SystemInfoBaseType;
                        }

                        // Baseless systems pass this test directly, while base-type systems pass
                        // only with a nonzero base count; either kind is added only when its first
                        // channel entry exists.
                        if (sysData.IsBaseLess || ((!sysData.IsBaseLess) && (sysData.SystemInfoBaseType.BaseNum!=0)))
                        {
                            // チャンネル情報が0個の場合はリストに登録しない
                            if (sysData.SystemInfo[0] != null) 
                            {
                                res.Add(sysData);
                            }
                        }
                    }
                }
            }

            return res;

        }
    }
}
