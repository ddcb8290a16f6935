/*
 * Grid state used when cells or rows are selected rather than edited. It owns a cell-selection
 * strategy and a row-selection strategy and passes every check and edit command to whichever one
 * is current. Initialize subscribes to the grid's range-change event and starts in cell mode, and
 * that event later switches between the two strategies. Paste splits the clipboard text into lines
 * before handing it on. Initialize must run before any command, because the current strategy is
 * unset until then. Dispose unsubscribes from the event and disposes both strategies.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// 状態：セル選択
    /// </summary>
    public class SettingGridStateCellSelect : ISettingGridState
    {
        #region フィールド定義 ///////////////////////////////////////////////////////////////

        /// <summary>
        /// 状態：セル選択
        /// </summary>
        private SettingGridSelectCell m_settingGridSelectCell;

        /// <summary>
        /// 状態：行選択
        /// </summary>
        private SettingGridSelectRow m_settingGridSelectRow;

        /// <summary>
        /// 設定グリッドイベント
        /// </summary>
        private ISettingGridControlEvent m_settingGridControlEvent;

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool m_disposed;

        #endregion フィールド定義

        #region プロパティ ///////////////////////////////////////////////////////////////

        /// <summary>
        /// 選択情報
        /// </summary>
        private ISettingGridSelect SettingGridSelect { get; set; }

        #endregion プロパティ

        #region コンストラクタ・デストラクタ ///////////////////////////////////////////////////////////////

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="gridControl">設定グリッド</param>
        internal SettingGridStateCellSelect(SettingGridControl gridControl)
        {
            // Both strategies are created once and kept, so a mode switch only swaps the reference
            // in SettingGridSelect.
            m_settingGridSelectCell = new SettingGridSelectCell(gridControl);
            m_settingGridSelectRow = new SettingGridSelectRow(gridControl);
            // The grid is kept through its event interface, and only to subscribe and unsubscribe.
            m_settingGridControlEvent = gridControl;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SettingGridStateCellSelect()
        {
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
            // Makes repeated Dispose calls a no-op.
            if (m_disposed)
            { 
                return;
            }

            if (disposing)
            {
                // A new delegate removes the one added in Initialize because delegates with the
                // same target and method compare equal. If Initialize never ran, the removal does
                // nothing.
                m_settingGridControlEvent.EventSelectRangeChange -= new System.EventHandler<SelectRangeChangeEventArgs>(SettingGridStateCellSelect_SelectRangeChange); 

                // This state owns both strategies, so it disposes them.
                m_settingGridSelectCell.Dispose();
                m_settingGridSelectCell = null;

                m_settingGridSelectRow.Dispose();
                m_settingGridSelectRow = null;

                m_settingGridControlEvent = null;
            }

            m_disposed = true;
        }

        #endregion メソッド

        #region ISettingGridState 実装 ///////////////////////////////////////////////////////////////

        /// <summary>
        /// 破棄
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Skips the finalizer once disposal has run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            // Subscribes before the first strategy is chosen, so range changes from this point
            // switch modes.
            m_settingGridControlEvent.EventSelectRangeChange += new System.EventHandler<SelectRangeChangeEventArgs>(SettingGridStateCellSelect_SelectRangeChange); 

            // Starts in cell mode until the first range-change event arrives.
            SettingGridSelect = m_settingGridSelectCell;
            // Only the cell strategy is initialized here; switching modes later does not call
            // Initialize on either strategy.
            SettingGridSelect.Initialize();
        }

        /// <summary>
        /// ウインドウを閉じる前準備
        /// </summary>
        public void PreCloseWindow()
        { 
        }

        /// <summary>
        /// チェック(切り取り)
        /// </summary>
        /// <param name="gridChecker">設定グリッドのチェッカー</param>
        /// <returns>チェック結果</returns>
        public bool CheckEditCut(ISettingGridChecker gridChecker)
        {
            // Before Initialize, SettingGridSelect is null, so this and every other delegating
            // command throws NullReferenceException.
            return SettingGridSelect.CheckEditCut(gridChecker);
        }

        /// <summary>
        /// チェック(貼り付け)
        /// </summary>
        /// <param name="gridChecker">設定グリッドのチェッカー</param>
        /// <returns>チェック結果</returns>
        public bool CheckEditPaste(ISettingGridChecker gridChecker)
        {
            return SettingGridSelect.CheckEditPaste(gridChecker);
        }

        /// <summary>
        /// チェック(一行上に行追加)
        /// </summary>
        /// <param name="gridChecker">設定グリッドのチェッカー</param>
        /// <returns>チェック結果</returns>
        public bool CheckAddBeforeLine(ISettingGridChecker gridChecker)
        {
            return SettingGridSelect.CheckAddBeforeLine(gridChecker);
        }

        /// <summary>
        /// チェック(行削除)
        /// </summary>
        /// <param name="gridChecker">設定グリッドのチェッカー</param>
        /// <returns>チェック結果</returns>
        public bool CheckDeleteLine(ISettingGridChecker gridChecker)
        {
            return SettingGridSelect.CheckDeleteLine(gridChecker);
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        /// <returns>処理結果</returns>
        public int EditCut()
        {
            // The current strategy decides what is cut and what result code is returned.
            return SettingGridSelect.EditCut();
        }

        /// <summary>
        /// コピー
        /// </summary>
        public void EditCopy()
        {
            SettingGridSelect.EditCopy();
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        /// <param name="clipBoardData">クリップボードのデータ</param>
        /// <param name="changeBottomRow">最終行の変更量</param>
        /// <returns>処理結果</returns>
        public int EditPaste(string clipBoardData, out int changeBottomRow)
        {
            // The split is on CRLF only and keeps empty entries: "a\r\nb\r\n" becomes "a", "b", ""
            // (3 entries), and text with bare "\n" breaks stays a single entry. A null
            // clipBoardData throws.
            List<string> textList = new List<string>(clipBoardData.Split(new string[] { "\r\n" }, StringSplitOptions.None));
            // Unlike the edit state, the bottom-row change comes from the strategy, because
            // pasting lines can add rows.
            return SettingGridSelect.EditPaste(textList, out changeBottomRow);
        }

        /// <summary>
        /// 削除
        /// </summary>
        /// <returns>処理結果</returns>
        public int EditDelete()
        {
            return SettingGridSelect.EditDelete();
        }

        /// <summary>
        /// 一行上に行追加
        /// </summary>
        /// <returns>処理結果</returns>
        public int AddBeforeLine()
        {
            // In selection states, adding and deleting lines is left to the current strategy
            // instead of raising events as the edit state does.
            return SettingGridSelect.AddBeforeLine();
        }

        /// <summary>
        /// 行削除
        /// </summary>
        /// <returns>処理結果</returns>
        public int DeleteLine()
        {
            return SettingGridSelect.DeleteLine();
        }

        /// <summary>
        /// 範囲選択変更イベント処理
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="args">イベントオブジェクト</param>
        public void SettingGridStateCellSelect_SelectRangeChange(object sender, SelectRangeChangeEventArgs args)
        {
            // Only SelectCell chooses the cell strategy; any other range value chooses the row
            // strategy.
            if (SelectRangeChangeEventArgs.UpdatedSelectRange.SelectCell == args.SelectRange)
            {
                SettingGridSelect = m_settingGridSelectCell;
            }
            else
            {
                SettingGridSelect = m_settingGridSelectRow;
            }
        }

        #endregion ISettingGridState 実装
    }
}
