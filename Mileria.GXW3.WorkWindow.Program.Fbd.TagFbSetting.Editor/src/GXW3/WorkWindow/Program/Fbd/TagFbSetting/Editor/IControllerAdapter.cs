using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    ///  Editor - Controller間I/F
    /// </summary>
    public interface IControllerAdapter
    {
        #region 初期化

        /// <summary>
        ///               初期化
        /// </summary>
        /// <param name="controller">Controllerオブジェクト</param>
        void Initialize( ITagFbMainController controller );
        #endregion // 初期化

        #region データ取得要求

        /// <summary>
        ///  データ取得要求
        /// </summary>
        /// <param name="tagFbExtendRowList">タグ割付固定度情報リストの一覧</param>
        void RequestEditorUpdateData(List<TagFbExtendRowModel> tagFbExtendRowList);

        /// <summary>
        /// 情報取得要求
        /// </summary>
        /// <param name="tagFbExtendRowList">タグ割付固定度情報リストの一覧</param>
        void RequestEditorTagFbInfo(List<TagFbExtendRowModel> tagFbExtendRowList);

        /// <summary>
        ///  データ取得要求(追加時)
        /// </summary>
        /// <param name="tagFbExtendRowList">タグ割付固定度情報リストの一覧</param>
        void RequestEditorUpdateDataEx(List<TagFbExtendRowModel> tagFbExtendRowList);

        /// <summary>
        /// 右クリックメニュー表示
        /// </summary>
        /// <param name="sender">イベント発生させ側オブジェクト</param>
        /// <param name="e">イベント引数</param>   
        void RequestEditorShowContextMenu(object sender, ContextMenuEventArgs e);

        /// <summary>
        /// 型選択画面を表示する
        /// </summary>
        void RequestEditorShowTypeSelectDialog();

        /// <summary>
        /// オプション画面を表示する
        /// </summary>
        void RequestEditorShowOptionDialog();

        /// <summary>
        /// パフォーマンス設定画面を表示する
        /// </summary>
        void RequestEditorShowPerformanceSettingDialog();

        #endregion // データ取得要求

        #region 機能固有要求

        /// <summary>
        /// チェック要求
        /// </summary>
        /// <param name="tagFbExtendRowList">タグ割付固定度情報リストの一覧</param>
        void RequestEditorCheck(List<TagFbExtendRowModel> tagFbExtendRowList); 

        /// <summary>
        /// 適用
        /// </summary>
        /// <param name="tagFbExtendRowList">タグ割付固定度情報リストの一覧</param>
        void RequestEditorApply(List<TagFbExtendRowModel> tagFbExtendRowList); 

        /// <summary>
        /// ボタンの状態を変更する
        /// </summary>
        void RequestEditorButtonStatus();

        /// <summary>
        /// フォーカスが変わった際に行う処理を呼び出す
        /// </summary>
        /// <param name="tagFbExtendRowModel">フォーカス先の行情報</param>
        void RequestEditorChangeFocus(TagFbExtendRowModel tagFbExtendRowModel);

        /// <summary>
        /// フォーカスを失った際に行う処理を呼び出す
        /// </summary>
        void RequestEditorLostFocus();

        /// <summary>
        /// TagFbGridPropertyModel更新処理要求
        /// </summary>
        /// <param name="tagFbGridPropertyModel">TAGFbグリッドプロパティ</param>
        void RequestEditorUpdateTagFbGridProperty(TagFbGridPropertyModel tagFbGridPropertyModel);

        #endregion // 機能固有要求
    }                       // end of public interface IControllerAdapter
}                               // end of namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
