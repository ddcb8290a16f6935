using System;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// 設定一覧用のイベントを担うインターフェースクラス
    /// </summary>
    public interface ISettingGridControlEvent
    {
        /// <summary>
        /// SettingGridControlの編集状態変更通知
        /// </summary>
        event EventHandler<EditStateChangeEventArgs> EventEditStateChange;
        /// <summary>
        /// SettingGridControlのセレクト範囲変更通知
        /// </summary>
        event EventHandler<SelectRangeChangeEventArgs> EventSelectRangeChange;
        /// <summary>
        /// SettingGridControlコンテキストメニュー表示通知
        /// </summary>
        event EventHandler<ContextMenuEventArgs> EventShowContextMenu;
        /// <summary>
        /// SettingGridControl削除通知
        /// </summary>
        event EventHandler EventEditDelete;
        /// <summary>
        /// SettingGridControlフォーカス移動時の通知
        /// </summary>
        event EventHandler EventChangeFocus;
        /// <summary>
        /// SettingGridControlAfterEdit通知
        /// </summary>
        event EventHandler EventAfterEdit;
        /// <summary>
        /// サイズ自動調整完了時の通知
        /// </summary>
        event EventHandler EventAfterResizeColumn;
        /// <summary>
        /// 型選択ダイアログ表示通知
        /// </summary>
        event EventHandler EventShowTypeSelectDialog;
    }
}
