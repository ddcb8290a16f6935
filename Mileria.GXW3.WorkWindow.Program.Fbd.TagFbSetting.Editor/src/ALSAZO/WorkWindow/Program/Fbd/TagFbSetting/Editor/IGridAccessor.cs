using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// Grid side of the editor; the Proc members carry out requests forwarded from
    /// IFormViewAccessor. Owners must dispose it.
    /// </summary>
    public interface IGridAccessor : IDisposable
    {
        /// <summary>
        /// True while a filter narrows the visible rows, so visible rows may not be all data rows.
        /// </summary>
        bool IsGridFilter { get; }
        /// <summary>
        /// True while a cell is being edited; menu actions should account for the pending edit.
        /// </summary>
        bool IsGridEditingMode { get; }

        /// <summary>
        /// Must run before any other member is used.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Replaces the grid contents with the given list.
        /// </summary>
        void UpdateGridData(List<TagFbExtendRowModel> tagFbExtendRowList);

        /// <summary>
        /// Marks the check result on the grid rows.
        /// </summary>
        void SetGridCheckResult(TagFbCheckResultModel result);

        #region Menu

        /// <summary>
        /// Undoの初期化
        /// </summary>
        void InitUndo();

        /// <summary>
        /// Redoの初期化
        /// </summary>
        void InitRedo();

        /// <summary>
        /// 切り取り
        /// </summary>
        void EditCut();

        /// <summary>
        /// コピー
        /// </summary>
        void EditCopy();

        /// <summary>
        /// 貼り付け
        /// </summary>
        void EditPaste();

        /// <summary>
        /// 削除
        /// </summary>
        void EditDelete();

        /// <summary>
        /// すべて選択
        /// </summary>
        void EditSelectAllLine();

        /// <summary>
        /// 上に挿入
        /// </summary>
        void AddBeforeLine();

        /// <summary>
        /// 行削除
        /// </summary>
        void DeleteLine();

        #endregion Menu

        #region IFormViewAccessorからの処理

        /// <summary>
        /// IFormViewAccessorからの処理 (ウィンドウクローズ前呼び出し)
        /// </summary>
        void ProcRequestPreCloseWindow();

        /// <summary>
        /// IFormViewAccessorからの処理 (アクティブ化)
        /// </summary>
        /// <param name="bActive">アクティブ状態</param>
        void ProcRequestActive(bool bActive);

        /// <summary>
        /// IFormViewAccessorからの処理 (Max TagFBオプション値更新)
        /// </summary>
        /// <param name="optionValue">Max TagFBオプション設定値</param>
        void ProcUpdateMaxTagFB(int optionValue);

        /// <summary>
        /// IFormViewAccessorからの処理 (先頭PointファイルレジスタZR番号オプション値更新)
        /// </summary>
        /// <param name="optionValue">先頭PointファイルレジスタZR番号オプション設定値</param>
        void ProcUpdateHeadPointFileRegisterZR(int optionValue);

        /// <summary>
        /// IFormViewAccessorからの処理 (FB定義一覧列情報更新)
        /// </summary>
        /// <param name="gridPropertyModel">FB定義一覧表示情報</param>
        void ProcUpdateFbGridColProperty(List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridColPropertyModel> gridPropertyModel);

        /// <summary>
        /// IFormViewAccessorからの処理 (Max TagFBボタンクリック)
        /// </summary>
        void ProcMaxTagFBButtonClick();

        /// <summary>
        /// IFormViewAccessorからの処理 (チェックボタンクリック)
        /// </summary>
        void ProcCheckButtonClick();

        /// <summary>
        /// IFormViewAccessorからの処理 (適用ボタンクリック)
        /// </summary>
        void ProcApplyButtonClick();

        /// <summary>
        /// FB定義一覧から正しいTagFB拡張データリストを取得
        /// </summary>
        /// <returns>FB定義一覧から正しいTagFB拡張データリスト</returns>
        List<TagFbExtendRowModel> ProcGetValidTagFbExtendRow();

        /// <summary>
        /// IFormViewAccessorからの処理 (絞り込みTextBox KeyDown)
        /// </summary>
        /// <param name="filterText">絞り込みテキスト</param>
        void ProcFilterTextBoxKeyDown(string filterText);

        /// <summary>
        /// IFormViewAccessorからの処理 (SettingGridControlリサイズ)
        /// </summary>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        void ProcResizeGridControl(int width, int height);

        /// <summary>
        /// IFormViewAccessorからの処理 (型選択ダイアログ表示)
        /// </summary>
        void ProcShowTypeSelectDialog(Dictionary<string, System.Tuple<string, string>> tagDataTypeDic, Dictionary<string, System.Tuple<string, string>> userTagDataTypeDic);

        /// <summary>
        /// グリッド行色リセット
        /// 色付けは単純に色がついているかでチェックしているのでRowKindが正しくても
        /// 行色が色付けされていない場合があるので有効行色付けをリセットしてから有効行色付けを行わないといけない場合がある。
        /// </summary>
        void ResetColorValidRows();

        /// <summary>
        /// カレント行がTagFB定義の行が否かを取得する
        /// </summary>
        /// <returns>TagFB定義の行:true TagFB定義の行でない:false</returns>
        bool ProcIsValidCurrentRow();

        /// <summary>
        /// カレント行の入力されているデータをTagFB拡張モデルに格納して返却する
        /// </summary>
        /// <returns>入力データ</returns>
        TagFbExtendRowModel ProcGetCurrentRowData();

        #endregion IFormViewAccessorからの処理
    }
}
