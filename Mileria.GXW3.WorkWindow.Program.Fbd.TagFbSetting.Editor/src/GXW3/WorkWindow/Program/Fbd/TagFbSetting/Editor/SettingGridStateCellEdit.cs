/*
 * Grid state used while a cell is being edited in place. Clipboard commands act on the grid's
 * current editor, cast to TextBox, rather than on grid cells. Row commands first call the grid's
 * FinishEditing and then raise an event to the handlers registered through the
 * AddEventGridAccessor methods. Every Check method returns true, so each command is allowed in
 * this state. The Edit methods and row commands return 0 whatever the text box helpers report.
 * Dispose(true) drops the grid reference and all event subscribers.
 */
using System;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// 状態：セル編集
    /// </summary>
    public class SettingGridStateCellEdit : ISettingGridState
    {
        #region イベント定義 ///////////////////////////////////////////////////////////////

        /// <summary>
        /// 一行上に行追加イベント
        /// </summary>
        public event EventHandler EventAddBeforeLine;
        /// <summary>
        /// 行削除イベント
        /// </summary>
        public event EventHandler EventDeleteLine;

        #endregion イベント定義

        #region フィールド定義 ///////////////////////////////////////////////////////////////

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// 設定グリッド
        /// </summary>
        private SettingGridControl m_gridControl;

        #endregion フィールド定義

        #region コンストラクタ・デストラクタ ///////////////////////////////////////////////////////////////

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="gridControl">設定グリッド</param>
        internal SettingGridStateCellEdit(SettingGridControl gridControl)
        {
            // The grid is used by PreCloseWindow, the row commands and every text helper; a null
            // grid makes each of them throw.
            m_gridControl = gridControl;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SettingGridStateCellEdit()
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

            // Managed references are released only on the explicit Dispose path, not from the
            // finalizer.
            if (disposing)
            {
                m_gridControl = null;

                // Setting the events to null removes every subscriber at once, so the state no
                // longer keeps the handlers' targets reachable.
                EventAddBeforeLine = null;
                EventDeleteLine = null;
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
        }

        /// <summary>
        /// ウインドウを閉じる前準備
        /// </summary>
        public void PreCloseWindow()
        {
            // Ends in-place editing through the grid before the window closes; the cell selection
            // state does nothing at this point.
            m_gridControl.FinishEditing();
        }

        /// <summary>
        /// チェック(切り取り)
        /// </summary>
        /// <param name="gridChecker">設定グリッドのチェッカー</param>
        /// <returns>チェック結果</returns>
        public bool CheckEditCut(ISettingGridChecker gridChecker)
        {
            // Always allowed here; the cut acts on the selected text inside the editor, not on
            // whole cells.
            return true;
        }

        /// <summary>
        /// チェック(貼り付け)
        /// </summary>
        /// <param name="gridChecker">設定グリッドのチェッカー</param>
        /// <returns>チェック結果</returns>
        public bool CheckEditPaste(ISettingGridChecker gridChecker)
        {
            return true;
        }

        /// <summary>
        /// チェック(一行上に行追加)
        /// </summary>
        /// <param name="gridChecker">設定グリッドのチェッカー</param>
        /// <returns>チェック結果</returns>
        public bool CheckAddBeforeLine(ISettingGridChecker gridChecker)
        {
            return true;
        }

        /// <summary>
        /// チェック(行削除)
        /// </summary>
        /// <param name="gridChecker">設定グリッドのチェッカー</param>
        /// <returns>チェック結果</returns>
        public bool CheckDeleteLine(ISettingGridChecker gridChecker)
        {
            return true;
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        /// <returns>処理結果</returns>
        public int EditCut()
        {
            // The helper's success flag is discarded, and 0 is returned even if nothing was cut.
            CutGridText();
            return 0;
        }

        /// <summary>
        /// コピー
        /// </summary>
        public void EditCopy()
        {
            CopyGridText();
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        /// <param name="clipBoardData">クリップボードのデータ</param>
        /// <param name="changeBottomRow">最終行の変更量</param>
        /// <returns>処理結果</returns>
        public int EditPaste(string clipBoardData, out int changeBottomRow)
        {
            // Pasting into a single editor text box never adds rows, so the bottom-row change is
            // always 0.
            changeBottomRow = 0; 
            // The paste target is the grid's current column Col, which sets the length limit used
            // in PasteGridText.
            PasteGridText(m_gridControl.Col, clipBoardData);
            return 0;
        }

        /// <summary>
        /// 削除
        /// </summary>
        /// <returns>処理結果</returns>
        public int EditDelete()
        {
            DeleteGridText();
            return 0;
        }

        /// <summary>
        /// 一行上に行追加
        /// </summary>
        /// <returns>処理結果</returns>
        public int AddBeforeLine()
        {
            // FinishEditing runs before the handlers are notified.
            m_gridControl.FinishEditing();
            // The event is invoked directly, so it throws NullReferenceException unless a handler
            // was added through AddEventGridAccessorAddBeforeLine.
            EventAddBeforeLine(this, EventArgs.Empty);
            return 0;
        }

        /// <summary>
        /// 行削除
        /// </summary>
        /// <returns>処理結果</returns>
        public int DeleteLine()
        {
            // Same order as AddBeforeLine: end the edit first, then notify.
            m_gridControl.FinishEditing();
            // Throws NullReferenceException unless a handler was added through
            // AddEventGridAccessorDeleteLine.
            EventDeleteLine(this, EventArgs.Empty);
            return 0;
        }

        /// <summary>
        /// グリッドアクセサに行追加イベントを追加する。
        /// </summary>
        /// <param name="eventHandler">行追加のハンドラ</param>
        public void AddEventGridAccessorAddBeforeLine(EventHandler eventHandler)
        {
            // Adding the same handler twice makes it run twice, and each removal below takes off
            // one of those entries.
            EventAddBeforeLine += eventHandler;
        }

        /// <summary>
        /// グリッドアクセサに行削除イベントを追加する。
        /// </summary>
        /// <param name="eventHandler">行削除のハンドラ</param>
        public void AddEventGridAccessorDeleteLine(EventHandler eventHandler)
        {
            EventDeleteLine += eventHandler;
        }

        /// <summary>
        /// グリッドアクセサに行追加イベントを削除する。
        /// </summary>
        /// <param name="eventHandler">行追加のハンドラ</param>
        public void RemoveEventGridAccessorAddBeforeLine(EventHandler eventHandler)
        {
            EventAddBeforeLine -= eventHandler;
        }

        /// <summary>
        /// グリッドアクセサに行削除イベントを削除する。
        /// </summary>
        /// <param name="eventHandler">行削除のハンドラ</param>
        public void RemoveEventGridAccessorDeleteLine(EventHandler eventHandler)
        {
            EventDeleteLine -= eventHandler;
        }

        #endregion ISettingGridState 実装

        #region 内部メソッド ///////////////////////////////////////////////////////////////
        
        /// <summary>
        /// テキストボックスの切り取り処理
        /// </summary>
        /// <returns>成否</returns>
        private bool CutGridText()
        {
            // If the editor is not a TextBox, the as cast yields null, and that null is what the
            // helper receives.
            return TagFbControlUtilities.CutTextBox(m_gridControl.Editor as TextBox);
        }

        /// <summary>
        /// テキストボックスのコピー処理
        /// </summary>
        /// <returns>成否</returns>
        private bool CopyGridText()
        {
            return TagFbControlUtilities.CopyTextBox(m_gridControl.Editor as TextBox);
        }

        /// <summary>
        /// テキストボックスの貼り付け処理
        /// </summary>
        /// <param name="col">貼り付け対象のカラム</param>
        /// <param name="text">貼り付けテキスト</param>
        /// <returns>成否</returns>
        private bool PasteGridText(int col,string text)
        {
            // The length limit comes from the column's own setting, not from a fixed value like
            // the filter box's 1024.
            return TagFbControlUtilities.AddTextBox(m_gridControl.Editor as TextBox, text, m_gridControl.GetGridColumnMaxLength(col));
        }

        /// <summary>
        /// テキストボックスの削除処理
        /// </summary>
        /// <returns>成否</returns>
        private bool DeleteGridText()
        {
            // Like the other helpers, it works only on the editor text box, never on grid cell
            // values.
            return TagFbControlUtilities.DeleteTextBox(m_gridControl.Editor as TextBox);
        }
        #endregion 内部メソッド
    }
}
