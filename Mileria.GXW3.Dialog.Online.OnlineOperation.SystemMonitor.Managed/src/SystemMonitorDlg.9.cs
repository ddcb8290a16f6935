/*
 * Declares nested types for the system monitor dialog: delegate signatures for filling in CPU,
 * I/O, power and row-header display items, a merge-area enum, a struct pairing a unit name with
 * its error list, and a public result code for starting or stopping monitoring. No logic runs here
 * beyond the struct constructor.
 */
using Mileria.GXW3.Standard.Managed;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;

    /// <summary>
    /// システムモニタダイアログクラス
    /// </summary>
    public partial class SystemMonitorDlg : BaseDlg
    {
        #region 変数定義
        /// <summary>
        /// A parameterless void signature, which suits a focus-setting call passed to Invoke.
        /// </summary>
        private delegate void SetFocusDelegate();
        private delegate void funcCPUUnitView(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int rowCount);//CPUUnit表示項目設定用
        /// <summary>
        /// Same as the CPU form, plus unitCnt to say which unit's items are set.
        /// </summary>
        private delegate void funcIOUnitView(STSYSMONITORDATA systemMonitorData, DisplayItemData displayItemData, int unitCnt, int rowCount);//I/OUnit表示項目設定用
        /// <summary>
        /// Takes the power unit's STPOWERINFO alongside the overall monitor data.
        /// </summary>
        private delegate void funcPowerUnitView(STSYSMONITORDATA systemMonitorData, STPOWERINFO stPowerInfo, DisplayItemData displayItemData, int rowCount);//PowerUnit表示項目設定用
        private delegate void funcRowHeaderView(DisplayItemData displayItemData, int rowCount);//表示項目設定用


        /// <summary>
        /// NONE is 0, so a MargeType field that has not been assigned reads as NONE.
        /// </summary>
        private enum MargeType
        {
            NONE = 0,//マージなし
            CPU_LOW = 1,//CPUユニットの下段領域
            CPU_HIGH = 2,//CPUユニットの上段領域
            IO_LOW = 3,//I/Oユニット下段領域
            IO_HIGH = 4,//I/Oユニット上段領域
            /// <summary>
            /// The three slot values name system slots A1 to A3, separate from the upper and lower
            /// regions above.
            /// </summary>
            CPU_SLOT1 = 5,//システムA1スロット領域
            CPU_SLOT2 = 6,//システムA2スロット領域
            CPU_SLOT3 = 7,//システムA3スロット領域
        }


        /// <summary>
        /// A default instance has szTypeName and stErrorAllInfoList set to null, so readers must
        /// check before use.
        /// </summary>
        private struct ST_ERROR_LIST_INFO
        {
            /// <summary>
            /// ユニット名
            /// </summary>
            public string szTypeName;

            /// <summary>
            /// エラー発生情報
            /// </summary>
            public List<Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed.UnitdiagnosticsProfileDataAnalysis.ST_ERROR_INFO>
                                                     stErrorAllInfoList;

            /// <summary>
            /// Stores the caller's list reference, not a copy, so later changes to that list show
            /// through this struct.
            /// </summary>
            public ST_ERROR_LIST_INFO(string szName, List<Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed.UnitdiagnosticsProfileDataAnalysis.ST_ERROR_INFO> stInfoList)
            {
                szTypeName = szName;
                stErrorAllInfoList = stInfoList;
            }
        }

        #endregion

        /// <summary>
        /// 監視開始／停止結果
        /// </summary>
        public enum MonitorStatusChangeResult
        {
            /// <summary>
            /// 開始／停止成功
            /// </summary>
            SUCCESS,
            /// <summary>
            /// 監視停止に失敗
            /// </summary>
            MONITOR_STOP_FAILED,                                                            
            /// <summary>
            /// 監視開始に失敗
            /// </summary>
            MONITOR_START_FAILED,
            /// <summary>
            /// 接続に失敗
            /// </summary>
            CONNECTION_FAILED
        }
    }


}
