using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;



namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// オンライン操作システムモニター
    /// </summary>
    public interface IOnlineOperationSystemMonitor : IElement
    {
        /// <summary>
        /// 操作設定ダイアログデータを取得する。
        /// </summary>
        /// <param name="p">操作設定ダイアログデータ配列</param>  
        void GetDispSettingDlgData(int[,] p);

        /// <summary>
        /// 操作設定ダイアログデータを変更する。
        /// </summary>
        /// <param name="p">操作設定ダイアログデータ配列</param>   
        void SetDispSettingDlgData(int[,] p);

        /// <summary>
        /// システムモニタ状態を取得する
        /// </summary>
        /// <param name="bStatus">システムモニタ状態</param>
        void GetSysMonStatus(out bool bStatus);

        /// <summary>
        /// システムモニタ状態を設定する
        /// </summary>
        /// <param name="bStatus">システムモニタ状態</param>
        void SetSysMonStatus([MarshalAs(UnmanagedType.U1)] bool bStatus);

        /// <summary>
        /// システムモニタ状態を作成する
        /// </summary>
        /// <param name="IsWillStop">モニタは停止しているか</param>
        void MakeSysMonStatus([MarshalAs(UnmanagedType.U1)] bool IsWillStop);

        /// <summary>
        /// CPUユニット情報を設定する
        /// </summary>
        /// <param name="iSlotNo">スロット番号</param>
        /// <param name="szUnitname">ユニット名</param>
        /// <param name="szIONo">I/O No.</param>
        void SetCpuNo(System.ValueType iSlotNo, string szUnitname, string szIONo);

        /// <summary>
        /// CPUユニット情報を取得する
        /// </summary>
        /// <param name="iSlotNo">スロット番号</param>
        /// <param name="szUnitname">ユニット名</param>
        /// <param name="szIONo">I/O No.</param>
        void GetCpuNo(out int iSlotNo, out string szUnitname, out string szIONo);

        /// <summary>
        /// 診断モニタ情報を取得する
        /// </summary>
        /// <param name="DiagnosticMonitorInfo">診断モニタ情報の構造体</param>
        void GetDiagnosticMonitorInformation(out DiagnosticMonitorInfoList DiagnosticMonitorInfo);

        /// <summary>
        /// 診断モニタ情報を設定する
        /// </summary>
        /// <param name="DiagnosticMonitorInfo">診断モニタ情報の構造体</param>
        void SetDiagnosticMonitorInformation(DiagnosticMonitorInfoList DiagnosticMonitorInfo);

        /// <summary>
        /// エラーコード情報を取得する
        /// </summary>
        /// <param name="iCardinalNum">iCardinalNum</param>
        void GetErrCodeDispFormat(out int iCardinalNum);

        /// <summary>
        /// エラーコード情報を設定する
        /// </summary>
        /// <param name="iCardinalNum">iCardinalNum</param>
        void SetErrCodeDispFormat(System.ValueType iCardinalNum);
    }

    /// <summary>
    /// 診断モニタ情報種別
    /// </summary>
    public enum DiagnosticMonitorInfoKind
    {
        /// <summary>
        /// The three real kinds are 0, 1 and 2. Only the first has an explicit value; the other two
        /// take 1 and 2 from their position, so their order fixes their numbers.
        /// </summary>
        MonitorInfoSystemMonitor = 0,           //診断モニタで開かれている情報  
        /// <summary>
        /// Unit diagnostics has two kinds that differ only in how it was opened (from the menu, or
        /// from the upper part of the system monitor). Code handling unit diagnostics in general
        /// must accept both.
        /// </summary>
        MonitorInfoUnitDiagFromMenu,            //診断モニタ_メニューから
        MonitorInfoUnitDiagFromSystemMon,       //診断モニタ_上段から

        /// <summary>
        /// MonitorInfoUnused is -1, so it cannot collide with any real kind. There is no Max
        /// member, so code sizing arrays from this enum cannot take a count from it, and a new kind
        /// should be added after the last one to keep the existing values.
        /// </summary>
        MonitorInfoUnused = -1
    }
}
