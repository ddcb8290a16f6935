/*
 * Forwards the TagFB editor's requests to an ITagFbMainController that Initialize stores, adding
 * no logic of its own except in two composite requests. Initialize must run before any Request
 * method, because each one calls through the stored controller field. RequestEditorUpdateDataEx
 * and RequestEditorApply run their main request first and then RequestEditorButtonStatus, which
 * asks the controller for the state of four buttons in a fixed order. Dispose only sets the
 * disposed flag; the controller reference is left as it is.
 */
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// TagFb用コントローラアダプタ
    /// </summary>
    public class ControllerAdapter : IControllerAdapter
   {
        #region フィールド定義 ///////////////////////////////////////////////////////////////
       
        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// TagFBメインコントローラ
        /// </summary>
        private ITagFbMainController m_mainController;
        #endregion
       
        #region コンストラクタ・デストラクタ ///////////////////////////////////////////////////////////////

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ControllerAdapter()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ControllerAdapter()
        {
            // The finalizer passes false, but Dispose(bool) only sets the flag, so both paths do
            // the same work.
            Dispose(false);
        }

        #endregion コンストラクタ・デストラクタ

        #region メソッド ///////////////////////////////////////////////////////////////
        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">マネージアリーソースの破棄フラグ</param>
        private void Dispose(bool disposing)
        {
            // Makes a second Dispose call a no-op.
            if (m_disposed)
            {
                return;
            }

            m_disposed = true;
        }
        #endregion メソッド

        #region IControllerAdapter 実装 ///////////////////////////////////////////////////////////////

        /// <summary>
        /// 破棄
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) runs before SuppressFinalize, so the finalizer is skipped only after
            // disposal has finished.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="controller">コントローサのインターフェイス</param>
        public void Initialize(ITagFbMainController controller)
        {
            // A null controller is accepted here, and every later Request method then throws
            // NullReferenceException.
            m_mainController = controller;
        }

        /// <summary>
        /// エディタデータ更新リクエスト
        /// </summary>
        /// <param name="tagFbExtendRowList">TagFB拡張行リスト</param>
        public void RequestEditorUpdateData(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // The caller's list reference is passed through as is; no copy is made here.
            m_mainController.RequestEditorUpdateData(tagFbExtendRowList);
        }

        /// <summary>
        /// エディタTagFbInfoリクエスト
        /// </summary>
        /// <param name="tagFbExtendRowList">TagFB拡張行リスト</param>
        public void RequestEditorTagFbInfo(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            m_mainController.RequestEditorTagFbInfo(tagFbExtendRowList);
        }

        /// <summary>
        /// エディタデータ更新拡張リクエスト
        /// </summary>
        /// <param name="tagFbExtendRowList">TagFB拡張行リスト</param>
        public void RequestEditorUpdateDataEx(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // The data update runs first, so the button states requested next are based on the
            // updated rows.
            RequestEditorUpdateData(tagFbExtendRowList);
            RequestEditorButtonStatus();
        }

        /// <summary>
        /// エディタコンテクストメニュー表示リクエスト
        /// </summary>
        /// <param name="sender">バリアント入力コントロール</param>
        /// <param name="e">コンテクストメニュー要求イベント引数</param>
        public void RequestEditorShowContextMenu(object sender, ContextMenuEventArgs e)
        {
            // The sender and event args reach the controller unchanged.
            m_mainController.RequestEditorShowContextMenu(sender, e);
        }

        /// <summary>
        /// エディタ型選択ダイアログ表示リクエスト
        /// </summary>
        public void RequestEditorShowTypeSelectDialog()
        {
            m_mainController.RequestEditorShowTypeSelectDialog();
        }

        /// <summary>
        /// エディタオプションダイアログ表示リクエスト
        /// </summary>
        public void RequestEditorShowOptionDialog()
        {
            m_mainController.RequestEditorShowOptionDialog();
        }

        /// <summary>
        /// エディタ性能設定ダイアログ表示リクエスト
        /// </summary>
        public void RequestEditorShowPerformanceSettingDialog()
        {
            m_mainController.RequestEditorShowPerformanceSettingDialog();
        }

        /// <summary>
        /// エディタチェック処理リクエスト
        /// </summary>
        /// <param name="tagFbExtendRowList">TagFB拡張行リスト</param>
        public void RequestEditorCheck(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            m_mainController.RequestEditorCheck(tagFbExtendRowList);
        }

        /// <summary>
        /// エディタ適用処理リクエスト
        /// </summary>
        /// <param name="tagFbExtendRowList">TagFB拡張行リスト</param>
        public void RequestEditorApply(List<TagFbExtendRowModel> tagFbExtendRowList)
        {
            // After the apply request, the button states are requested again so they match the
            // result of the apply.
            m_mainController.RequestEditorApply(tagFbExtendRowList);
            RequestEditorButtonStatus();
        }

        /// <summary>
        /// エディタボタン状態リクエスト
        /// </summary>
        public void RequestEditorButtonStatus()
        {
            // Four requests in a fixed order: MAX_TAG_FB, check, apply, then application setting.
            // These are the same four buttons that FormViewControl disables in its constructor.
            m_mainController.RequestEditorMaxTagButtonStatus();
            m_mainController.RequestEditorCheckButtonStatus();
            m_mainController.RequestEditorApplyButtonStatus();
            m_mainController.RequestEditorApplicationSettingButtonStatus();
        }

        /// <summary>
        /// エディタフォーカス変更リクエスト
        /// </summary>
        /// <param name="tagFbExtendRowModel">TagFB拡張行モデル</param>
        public void RequestEditorChangeFocus(TagFbExtendRowModel tagFbExtendRowModel)
        {
            // Passes the row model that received focus; RequestEditorLostFocus below takes no
            // argument.
            m_mainController.RequestEditorChangeFocus(tagFbExtendRowModel);
        }

        /// <summary>
        /// エディタフォーカスロストリクエスト
        /// </summary>
        public void RequestEditorLostFocus()
        {
            m_mainController.RequestEditorLostFocus();
        }

        /// <summary>
        /// 拡張エディタ表示設定更新リクエスト
        /// </summary>
        /// <param name="tagFbGridPropertyModel">TagFBグリッドプロパティ情報</param>
        public void RequestEditorUpdateTagFbGridProperty(TagFbGridPropertyModel tagFbGridPropertyModel)
        {
            m_mainController.RequestEditorUpdateTagFbGridProperty(tagFbGridPropertyModel);
        }

        #endregion // IControllerAdapter 実装
    }
}
