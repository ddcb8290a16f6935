/*
 * Event key strings, each the field name written in Pascal case;
 * CHECK_START_OF_CLOSE_WINDOW_PROCESS and START_OF_CLOSE_WINDOW_PROCESS share a summary but carry
 * different values, so they are two distinct keys.
 */
namespace Mileria.GXW3.Entity.Managed.Base.SystemInfo
{
  public class SystemInfoKeyValues
  {
    /// <summary>
    /// 閉じようとしているウィンドウの状態を確認するイベントキー
    /// </summary>
    public static string CHECK_START_OF_CLOSE_WINDOW_PROCESS = "CheckStartOfCloseWindowProcess";

    /// <summary>
    /// 閉じようとしているウィンドウの状態を確認するイベントキー
    /// </summary>
    public static string START_OF_CLOSE_WINDOW_PROCESS = "StartOfCloseWindowProcess";

    /// <summary>
    /// ラベル変更開始確認通知
    /// </summary>
    public static string CHECK_START_OF_CHANGE_LABEL = "CheckStartOfChangeLabel";

  }
}
