/*
 * Holds two grid state objects, one for cell editing and one for cell selection, and forwards each
 * edit check and edit command to whichever is current in SettingGridState. The grid control, held
 * through its ISettingGridControlEvent interface, raises EventEditStateChange, and the handler
 * switches the current state. Initialize must run after construction and before any forwarded
 * call, because SettingGridState stays null until then. Initialize subscribes to the event and
 * makes the selection state current. Dispose unsubscribes and disposes both state objects.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// グリッド編集クラスです。
    /// </summary>
    public class SettingGridEdit : IDisposable
    {

        /// <summary>
        /// Dispose呼び出し済み判定変数
        /// </summary>
        private Boolean m_disposed;

        /// <summary>
        /// セル選択状態
        /// </summary>
        private SettingGridStateCellEdit m_settingGridStateCellEdit;

        /// <summary>
        /// セル未選択状態
        /// </summary>
        private SettingGridStateCellSelect m_settingGridStateCellSelect;

        /// <summary>
        /// グリッド編集状態
        /// </summary>
        private ISettingGridState SettingGridState
        {
            get;
            set;
        }

        /// <summary>
        /// グリッドコントロールイベントインターフェース切り替え用
        /// </summary>
        private ISettingGridControlEvent m_settingGridControlEvent;

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="gridControl">グリッドコントロール</param>
        internal SettingGridEdit(SettingGridControl gridControl)
        {
            // Both state objects are built on the same grid control and live as long as this
            // object.
            m_settingGridStateCellEdit = new SettingGridStateCellEdit(gridControl);
            m_settingGridStateCellSelect = new SettingGridStateCellSelect(gridControl);

            // The grid is kept as its event interface so the handler can be attached in Initialize
            // and detached in Dispose.
            m_settingGridControlEvent = gridControl;
        }

        /// <summary>
        ///  Protected finalizer.
        /// </summary>
        ~SettingGridEdit()
        {
            Dispose(false);
        }

        /// <summary>
        ///  Dispose
        /// </summary>
        /// <param name="disposing"></param>
        /// <remarks>
        /// Dispose(Boolean disposing)は、
        /// 共通の破棄ならびにアンマネージリソース処理を実行します。
        /// </remarks>
        private void Dispose(Boolean disposing)
        {

            //dispose済であれば、スルーします。
            if (m_disposed)
            {
                return;
            }

            // Only an explicit Dispose unsubscribes and disposes the state objects; the finalizer
            // path only sets the flag.
            if (disposing)
            {
                // グリッドコントロールイベント通知
                m_settingGridControlEvent.EventEditStateChange -= SettingGridEdit_EditStateChange;

                // The handler was removed just before this, so the grid can no longer switch
                // SettingGridState while the states are being disposed.
                m_settingGridStateCellEdit.Dispose();
                m_settingGridStateCellEdit = null;
                m_settingGridStateCellSelect.Dispose();
                m_settingGridStateCellSelect = null;

                // After this, any further forwarded call or a second Initialize would fail with a
                // null reference, because both states and the event source are gone.
                m_settingGridControlEvent = null;
            }

            m_disposed = true;
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <remarks>
        /// Dispose()は共用メソッドです。
        /// SesourceDispose.Dispose()の機能を実行します。
        /// </remarks>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        internal void Initialize()
        {
            // グリッドコントロールイベント通知
            m_settingGridControlEvent.EventEditStateChange += SettingGridEdit_EditStateChange;

            // 初期状態はセル未選択状態
            m_settingGridStateCellSelect.Initialize();
            // Both states are initialized even though only the selection state becomes current, so
            // a later switch to editing finds the edit state ready.
            m_settingGridStateCellEdit.Initialize();

            // The selection state is current from the start, until the grid reports EditState.
            SettingGridState = m_settingGridStateCellSelect;
        }

        /// <summary>
        /// ウィンドウ クローズ前処理
        /// </summary>
        public void PreCloseWindow()
        {
            // Whether anything happens on close depends on which state is current.
            SettingGridState.PreCloseWindow();
        }

        /// <summary>
        /// 切り取りの編集可能チェック
        /// </summary>
        /// <returns>切り取り編集チェック結果</returns>
        internal Boolean CheckEditCut(ISettingGridChecker gridChecker)
        {
            // The state that is current at call time decides the result, so the same checker can
            // give different answers while editing and while selecting.
            return SettingGridState.CheckEditCut(gridChecker);
        }

        /// <summary>
        /// 貼り付けの編集可能チェック
        /// </summary>
        /// <returns>貼り付け編集チェック結果</returns>
        internal Boolean CheckEditPaste(ISettingGridChecker gridChecker)
        {
            return SettingGridState.CheckEditPaste(gridChecker);
        }

        /// <summary>
        /// 前に行挿入の編集可能チェック
        /// </summary>
        /// <returns>行挿入編集チェック結果</returns>
        internal Boolean CheckAddBeforeLine(ISettingGridChecker gridChecker)
        {
            return SettingGridState.CheckAddBeforeLine(gridChecker);
        }

        /// <summary>
        /// 行削除の編集可能チェック
        /// </summary>
        /// <returns>行削除編集チェック結果</returns>
        internal Boolean CheckDeleteLine(ISettingGridChecker gridChecker)
        {
            return SettingGridState.CheckDeleteLine(gridChecker);
        }

        /// <summary>
        /// 切り取り編集
        /// </summary>
        /// <returns>切り取り情報整合性NGの行番号</returns>
        internal int EditCut()
        {
            return SettingGridState.EditCut();
        }

        /// <summary>
        /// コピー編集
        /// </summary>
        internal void EditCopy()
        {
            SettingGridState.EditCopy();
        }

        /// <summary>
        /// 貼り付け編集
        /// </summary>
        /// <param name="clipBoardData"></param>
        /// <param name="changeBottomRow">変更後データ部末尾</param>
        /// <returns>貼り付け情報整合性NGの行番号</returns>
        internal int EditPaste(String clipBoardData, out int changeBottomRow)
        {
            // changeBottomRow is set by the current state's EditPaste.
            return SettingGridState.EditPaste(clipBoardData, out changeBottomRow);
        }

        /// <summary>
        /// 削除編集
        /// </summary>
        /// <returns>削除情報整合性NGの行番号</returns>
        internal int EditDelete()
        {
            return SettingGridState.EditDelete();
        }

        /// <summary>
        /// 挿入編集
        /// </summary>
        /// <returns>挿入情報整合性NGの行番号</returns>
        internal int AddBeforeLine()
        {
            return SettingGridState.AddBeforeLine();
        }

        /// <summary>
        /// 行削除編集
        /// </summary>
        /// <returns>削除情報整合性NGの行番号</returns>
        internal int DeleteLine()
        {
            return SettingGridState.DeleteLine();
        }

        /// <summary>
        /// グリッドアクセサーの挿入操作のイベントハンドラ追加
        /// </summary>
        /// <param name="eventHandler">イベントハンドラ</param>
        public void AddEventGridAccessorAddBeforeLine(EventHandler eventHandler)
        {
            // Registration always goes to the edit state, whichever state is current. Handlers
            // therefore fire only from operations run in that state.
            m_settingGridStateCellEdit.AddEventGridAccessorAddBeforeLine(eventHandler);
        }

        /// <summary>
        /// グリッドアクセサーの行削除操作のイベントハンドラ追加
        /// </summary>
        /// <param name="eventHandler">イベントハンドラ</param>
        public void AddEventGridAccessorDeleteLine(EventHandler eventHandler)
        {
            m_settingGridStateCellEdit.AddEventGridAccessorDeleteLine(eventHandler);
        }

        /// <summary>
        /// グリッドアクセサーの挿入操作のイベントハンドラ削除
        /// </summary>
        /// <param name="eventHandler">イベントハンドラ</param>
        public void RemoveEventGridAccessorAddBeforeLine(EventHandler eventHandler)
        {
            // Removes the handler from the edit state, the same object it was added to.
            m_settingGridStateCellEdit.RemoveEventGridAccessorAddBeforeLine(eventHandler);
        }

        /// <summary>
        /// グリッドアクセサーの行削除操作のイベントハンドラ削除
        /// </summary>
        /// <param name="eventHandler">イベントハンドラ</param>
        public void RemoveEventGridAccessorDeleteLine(EventHandler eventHandler)
        {
            m_settingGridStateCellEdit.RemoveEventGridAccessorDeleteLine(eventHandler);
        }

        /// <summary>
        /// グリッド編集状態変更イベント
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="args">編集状態変更イベント引数</param>
        public void SettingGridEdit_EditStateChange(object sender, EditStateChangeEventArgs args)
        {
            // Any State value other than EditState, including values added later, selects the
            // selection state.
            if (args.State == EditStateChangeEventArgs.UpdatedState.EditState)
            {
                SettingGridState = m_settingGridStateCellEdit;
            }
            else
            {
                SettingGridState = m_settingGridStateCellSelect;
            }
        }
    }
}
