using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// Main controller that sends requests to the editor form; set Editor before calling any
    /// Request member.
    /// </summary>
    public interface ITagFbMainController
    {
        /// <summary>
        /// Write only; it is the editor form that every Request member acts on.
        /// </summary>
        IFormViewAccessor Editor { set; }

        #region IFormViewAccessorへの処理

        /// <summary>
        /// IFormViewAccessorへの処理 (FB定義一覧更新依頼)
        /// </summary>
        /// <param name="tagFbExtendRowList">TagFB拡張データリスト</param>
        void RequestEditorUpdateData(List<TagFbExtendRowModel> tagFbExtendRowList);

        /// <summary>
        /// IFormViewAccessorへの処理 (TagFBInfoの情報更新依頼)
        /// </summary>
        /// <param name="tagFbExtendRowList">TagFB拡張データリスト</param>
        void RequestEditorTagFbInfo(List<TagFbExtendRowModel> tagFbExtendRowList);

        /// <summary>
        /// IFormViewAccessorへの処理(フォーカス位置変更処理)
        /// </summary>
        /// <param name="tagFbExtendRow">TagFB拡張データ</param>
        void RequestEditorChangeFocus(TagFbExtendRowModel tagFbExtendRow);

        /// <summary>
        /// IFormViewAccessorへの処理(アウトフォーカス位置変更処理)
        /// </summary>
        void RequestEditorLostFocus();

        /// <summary>
        /// オプション内容を変更する為のダイアログ表示を依頼
        /// </summary>
        void RequestEditorShowOptionDialog();

        /// <summary>
        /// Performance設定を変更する為のダイアログ表示を依頼
        /// </summary>
        void RequestEditorShowPerformanceSettingDialog();

        /// <summary>
        /// Editorに対してMax TagFBボタンの状態更新を依頼
        /// </summary>
        void RequestEditorMaxTagButtonStatus();

        /// <summary>
        /// Editorに対してチェックボタンの状態更新を依頼
        /// </summary>
        void RequestEditorCheckButtonStatus();

        /// <summary>
        /// Editorに対して適用ボタンの状態更新を依頼
        /// </summary>
        void RequestEditorApplyButtonStatus();

        /// <summary>
        /// Editorに対して初期化設定ボタンの状態更新を依頼
        /// </summary>
        void RequestEditorApplicationSettingButtonStatus();

        /// <summary>
        /// Editorに対してチェックを依頼
        /// </summary>
        /// <param name="tagFbExtendRowList">TagFB拡張データリスト</param>
        void RequestEditorCheck(List<TagFbExtendRowModel> tagFbExtendRowList);

        /// <summary>
        /// Editorに対して適用を依頼
        /// </summary>
        /// <param name="tagFbExtendRowList">TagFB拡張データリスト</param>
        void RequestEditorApply(List<TagFbExtendRowModel> tagFbExtendRowList);

        /// <summary>
        /// Editorに対してFB定義一覧における領域表示設定更新を依頼
        /// </summary>
        /// <param name="tagFbGridPropertyModel">FB定義一覧における領域の表示設定</param>
        void RequestEditorUpdateTagFbGridProperty(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridPropertyModel tagFbGridPropertyModel);

        /// <summary>
        /// コンテキストメニュー表示
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        void RequestEditorShowContextMenu(object sender, ContextMenuEventArgs e);

        /// <summary>
        /// Asks the editor to open the type selection dialog.
        /// </summary>
        void RequestEditorShowTypeSelectDialog();

        #endregion IFormViewAccessorへの処理
    }
}
