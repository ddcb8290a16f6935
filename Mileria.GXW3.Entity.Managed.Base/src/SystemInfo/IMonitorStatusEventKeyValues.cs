namespace Mileria.GXW3.Entity.Managed.Base.SystemInfo
{
  /// <summary>
  /// モニタ関連のイベントキー管理クラス
  /// </summary>
  public class IMonitorStatusEventKeyValues
  {

    /// <summary>
    /// モニタ変更通知
    /// </summary>
    public static string CHANGE_MONITOR_STATUS = "ChangeMonitorStatus";

    /// <summary>
    /// インスタンス変更通知
    /// </summary>
    public static string CHANGE_FB_INSTANCE = "ChangeFbInstance";

    /// <summary>
    /// モニタ値更新通知
    /// </summary>
    public static string UPDATE_MONITOR_VALUE = "UpdateMonitorValue";

    /// <summary>
    /// LD/ST/IL画面の値変更通知
    /// </summary>
    public static string UPDATE_MODIFY_VALUE_LOG = "UpdateModifyValueLog";
    

    /// <summary>
    /// モニタ区分キー名（モニタ値更新通知のキー名）
    /// </summary>
    public static string MONITOR_TYPE = "MonitorType";

    /// <summary>
    /// モニタ区分:ワークウィンドウ
    /// </summary>
    public static string MONITOR_TYPE_WORK_WINDOW = "MonitorTypeWorkWindow";

    /// <summary>
    /// モニタ区分:プログラムリスト
    /// </summary>
    public static string MONITOR_TYPE_PROGRAM_LIST = "MonitorTypeProgramList";

    /// <summary>
    /// モニタ区分:割込みプログラムリスト
    /// </summary>
    public static string MONITOR_TYPE_INTERRUPT_PROGRAM = "MonitorTypeInterruptProgram";

    /// <summary>
    /// モニタ区分:WATCH
    /// </summary>
    public static string MONITOR_TYPE_WATCH = "MonitorTypeWatch";

    /// <summary>
    /// モニタ区分:データフロー
    /// </summary>
    public static string MONITOR_TYPE_DATAFLOW = "MonitorTypeDataFlow";
    
  }

}
