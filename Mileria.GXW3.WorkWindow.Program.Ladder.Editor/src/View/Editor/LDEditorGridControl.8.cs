/*
 * Turns context-menu clicks, mouse-wheel and scroll-bar moves, key presses in a dialog and
 * dialog-driven cell moves into ladder-editor commands or grid navigation. Most paths get a
 * CommandInfo from CommandInfoProvider by COMMAND_TYPE and pass it to the DoCommand(CommandInfo)
 * overload, whose bool result is used as the key-handled flag in KeyDowmDialog. Vertical movement
 * skips rows for which EditorGridModel.IsCloseRow is true: OnMouseWheel and OnVScroll both call
 * GetScrollLines, which counts those rows into the distance to move. Errors are shown through
 * LDEditorErrorMessage, and application errors are shown together with the POU that owns the
 * current LD body and the platform's function mode.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    using System;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Grid;
    using Syncfusion.Drawing;

    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
    using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

    /// <summary>
    /// LDエディタ　グリッドコントロールクラス
    /// </summary>
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        #region メソッド

        /// <summary>
        /// 実行取消メニュー項目が選択された場合に呼ばれるハンドラ関数
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnundoMenuItemClicked(object sender, EventArgs e)
        {
            // Fetches the undo CommandInfo and runs it; the catch blocks below handle errors the
            // same way as the other handlers in this file.
            try
            {
                CommandInfo commandInfo = CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.UNDO_COMMAND);
                //コマンドの実行
                DoCommand(commandInfo);
            }
            catch (System.OutOfMemoryException ex)
            {
                //メモリ不足エラー表示
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
            catch (LDSystemException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDApplicationException exception)
            {
                // An application error is reported with context: the LD body element's parent Id
                // gives the POU element, which is passed to the message together with the current
                // function mode.
                int nFunctionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong PouElementID = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(PouElementID);
                LDEditorErrorMessage.ShowErrorMessage(exception,pou,nFunctionMode);
            }
        }

        /// <summary>
        /// やり直しメニュー項目が選択された場合に呼ばれるハンドラ関数
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnredoMenuItemClicked(object sender, EventArgs e)
        {
            // Same pattern as the undo handler, with the redo command type.
            try
            {
                CommandInfo commandInfo = CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.REDO_COMMAND);
                //コマンドの実行
                DoCommand(commandInfo);
            }
            catch (System.OutOfMemoryException ex)
            {
                //メモリ不足エラー表示
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
            catch (LDSystemException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDApplicationException exception)
            {
                int nFunctionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong PouElementID =EditorGridModel.PlatformAdapter.GetLdBodyElement(
                    EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(PouElementID);
                LDEditorErrorMessage.ShowErrorMessage(exception, pou, nFunctionMode);
            }
        }

        /// <summary>
        /// イベント  折りたたみ展開切替メニュー項目が選択された場合に呼ばれるハンドラ関数
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnoutlineOpenCloseMenuItemClicked(object sender, EventArgs e)
        {
            // Toggles the outline state through the command framework; the grid does not change
            // the outline here.
            try
            {
                CommandInfo commandInfo = CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.OUTLINE_OPEN_CLOSE_COMMAND);
                //コマンドの実行
                DoCommand(commandInfo);
            }
            catch (System.OutOfMemoryException ex)
            {
                //メモリ不足エラー表示
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
            catch (LDSystemException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDApplicationException exception)
            {
                int nFunctionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong PouElementID = EditorGridModel.PlatformAdapter.GetLdBodyElement(
                    EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(PouElementID);
                LDEditorErrorMessage.ShowErrorMessage(exception, pou, nFunctionMode);
            }
        }

        /// <summary>
        /// イベント  折りたたみ展開切替(全て)メニュー項目が選択された場合に呼ばれるハンドラ関数
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnallOutlineOpenCloseMenuItemClicked(object sender, EventArgs e)
        {
            // Same as the single outline toggle, but uses the command type that toggles all
            // outlines.
            try
            {
                CommandInfo commandInfo = CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.ALL_OUTLINE_OPEN_CLOSE_COMMAND);
                //コマンドの実行
                DoCommand(commandInfo);
            }
            catch (System.OutOfMemoryException ex)
            {
                //メモリ不足エラー表示
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
            catch (LDSystemException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDApplicationException exception)
            {
                int nFunctionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong PouElementID = EditorGridModel.PlatformAdapter.GetLdBodyElement(
                    EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(PouElementID);
                LDEditorErrorMessage.ShowErrorMessage(exception, pou, nFunctionMode);
            }
        }

        /// <summary>
        /// アウトライン列表示切替えメニュー項目が選択された場合に呼ばれるハンドラ関数
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnshowOutlineColMenuItem(object sender, EventArgs e)
        {
            // Switches whether the outline column is shown, again only by dispatching a command.
            try
            {
                // アウトライン列表示切替
                CommandInfo commandInfo = CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.CHANGE_VIEW_OUTLINE_CELL);
                DoCommand(commandInfo);
            }
            catch (System.OutOfMemoryException ex)
            {
                //メモリ不足エラー表示
                LDEditorErrorMessage.ShowErrorMessage(ex);
            }
            catch (LDSystemException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDApplicationException exception)
            {
                int nFunctionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong PouElementID = EditorGridModel.PlatformAdapter.GetLdBodyElement(
                    EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(PouElementID);
                LDEditorErrorMessage.ShowErrorMessage(exception, pou, nFunctionMode);
            }
        }
        /// <summary>
        /// エディタの拡大縮小を行います。
        /// </summary>
        private void DoChangeScale(int delta)
        {
            //下方向
            if (0 > delta)
            {
                // Only the sign of the wheel delta matters here: below zero zooms out, above zero
                // zooms in, and zero does nothing.
                EditorGridModel.PlatformAdapter.ZoomOut();
            }
            //上方向
            else if (0 < delta)
            {
                EditorGridModel.PlatformAdapter.ZoomIn();
            }
        }
        /// <summary>
        /// エディタの拡大縮小を行います。
        /// </summary>
        /// <param name="Scale">拡大　縮小　値</param>
        internal void DoChangeZoomScale(int Scale)
        {
            // SetScaleコマンドの生成
            CommandInfo commandInfo = CreateZoomCommandInfo(Scale);
            // コマンドの実行 
            DoCommand(commandInfo);

        }
        /// <summary>
        /// Wraps the requested scale in a SET_SCALE_COMMAND CommandInfo. If allocation throws
        /// OutOfMemoryException, the error is shown as an LDSystemException with
        /// OUT_OF_MEMORY_ERROR and the method returns null.
        /// </summary>
        private CommandInfo CreateZoomCommandInfo(int Scale)
        {
            try
            {
                // コマンドの生成 

                SetScaleCommandParam param = null;
                // The scale value passed in by DoChangeZoomScale is stored unchanged in the
                // parameter object.
                param = new SetScaleCommandParam(Scale);
                return new CommandInfo(COMMAND_TYPE.SET_SCALE_COMMAND, param);
            }
            catch (System.OutOfMemoryException)
            {
                // 生成できなかった場合はメモリ不足エラー表示
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR));
            }
            return null;
        }
        /// <summary>
        /// グリッドでマウスホイールが動かされたときの処理です。
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Wheel handling is chosen by the exact modifier state. Alt alone adjusts the device
            // label. With no text input focused, Control alone zooms and any other state scrolls.
            // While text input is focused, anything other than Alt alone is ignored.
            try
            {
                // 線を引いてる場合はキャンセル
                if (this.Cursor == m_linkCursor)
                {
                    // A wheel turn while a connecting line is being drawn (the link cursor is
                    // active) first ends that drawing, so it does not continue at a scrolled
                    // position.
                    CancelConnectLine();   
                }

                // コントロールキーとシフトキーの状態を取得　
                Keys key = ModifierKeys;
                //  ALTキーの場合
                if (key == Keys.Alt)
                {
                    // デバイスラベル順序補正
                    this.incrementAndDecrementDeviceLabel(e.Delta);
                }
                //  文字編集中でも無い場合　
                else if (IsIstFocused() == false)
                {
                    // The check is equality, not a flag test, so Control+Shift does not zoom; it
                    // falls through to scrolling.
                    if (key == Keys.Control)
                    {
                        //エディタの拡大縮小を行います。
                        DoChangeScale(e.Delta);
                    }
                    else
                    {
                        // The returned value is the number of rows to move, counting closed rows.
                        // For example, with 3 wheel lines and one closed row in the way, the
                        // result is 4.
                        int nNextTopRowIndex = GetScrollLines(this.TopRowIndex, this.MouseWheelScrollLines, e.Delta > 0);
                        // The quotient of the row count by the wheel step becomes the scroll
                        // increment. With 4 rows and a step of 3, the increment is 1.
                        this.VScrollIncrement = nNextTopRowIndex / this.MouseWheelScrollLines;
                        // The leftover rows that the increment cannot express: with 4 rows and a
                        // step of 3, this is 1.
                        int nReimder = nNextTopRowIndex % this.MouseWheelScrollLines;
                        // The leftover rows are applied to TopRowIndex before the base wheel
                        // handling, so the total move equals the row count from GetScrollLines.
                        if (nReimder != 0)
                        {
                            // A positive delta is a scroll up, so the leftover is subtracted from
                            // the top row; otherwise it is added.
                            if (e.Delta > 0)
                            {
                                this.TopRowIndex -= nReimder;
                            }
                            else
                            {
                                this.TopRowIndex += nReimder;
                            }
                        }
                        // The base handler is only reached in the plain-scroll branch, so zoom,
                        // label adjustment and focused text input do not scroll the grid.
                        base.OnMouseWheel(e);
                    }
                }
            }
            catch (System.OutOfMemoryException exception)
            {
                //メモリ不足エラー表示
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDSystemException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDApplicationException exception)
            {
                int nFunctionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong PouElementID = EditorGridModel.PlatformAdapter.GetLdBodyElement(
                    EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(PouElementID);
                LDEditorErrorMessage.ShowErrorMessage(exception, pou, nFunctionMode);
            }

        }

        /// <summary>
        /// 垂直スクロールイベントです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="se">イベントデータ</param>
        protected override void OnVScroll(Object sender, ScrollEventArgs se)
        {
            // Only one-step arrow scrolling is adjusted. Page moves, thumb drags and other event
            // types pass through unchanged.
            if (ScrollOrientation.VerticalScroll == se.ScrollOrientation)
            {
                if (ScrollEventType.SmallDecrement == se.Type)
                {
                    if (this.EditorGridModel.IsCloseRow(se.NewValue) == true)
                    {
                        // When a one-step move up would land on a closed row, the step is
                        // recomputed from the old position. GetScrollLines with a default of 1
                        // returns 1 plus the number of closed rows passed, so the new value skips
                        // over them.
                        int dif = GetScrollLines(se.OldValue, 1, true);
                        se.NewValue = se.OldValue - dif;
                        // Clamps so that skipping closed rows never moves above the first
                        // scrollable row.
                        if (this.ScrollableGridRangeInfo.Top > se.NewValue)
                        {
                            se.NewValue = this.ScrollableGridRangeInfo.Top;
                        }
                    }
                }
                else if (ScrollEventType.SmallIncrement == se.Type)
                {
                    if (this.EditorGridModel.IsCloseRow(se.NewValue) == true)
                    {
                        // Same skip as the upward case, counted downward from the old position.
                        int dif = GetScrollLines(se.OldValue, 1, false);
                        se.NewValue = se.OldValue + dif;
                        // Clamps the downward skip to the last scrollable row.
                        if (this.ScrollableGridRangeInfo.Bottom < se.NewValue)
                        {
                            se.NewValue = this.ScrollableGridRangeInfo.Bottom;
                        }
                    }
                }
            }
            // The base handler always runs, with the possibly adjusted NewValue.
            base.OnVScroll(sender, se);
        }
        /// <summary>
        /// Gets the scroll lines in scroll action.
        /// </summary>
        /// <param name="iStartLine">The start line.</param>
        /// <param name="iDefaultScrollLines">The default scroll lines.</param>
        /// <param name="bUpDirect">if set to <c>true</c> [b up direct].</param>
        /// <returns></returns>
        public virtual int GetScrollLines(int iStartLine, int iDefaultScrollLines, bool bUpDirect)
        {
            // The return value starts at the requested line count and grows by one for each closed
            // row passed.
            int iOpenLineCount = iDefaultScrollLines;
            int iCounter = 0;
            // The start row is itself visited by the loop. When it is open, it uses up one count,
            // so one more open row is needed. When it is closed, it only adds to the result.
            int iScrollLines = this.EditorGridModel.IsCloseRow(iStartLine) == true ? iDefaultScrollLines : iDefaultScrollLines + 1;

            if (bUpDirect == true)
            {
                // Walks upward from the start row, inclusive, no further than the top of the
                // scrollable range. For example, with start 10 open, row 9 closed, row 8 open and
                // a default of 1: row 10 counts 1, row 9 adds one to the result, row 8 counts 2
                // and stops, so 2 is returned and the move lands on row 8.
                for (int i = iStartLine; this.ScrollableGridRangeInfo.Top <= i; i--)
                {
                    if (this.EditorGridModel.IsCloseRow(i) == false)
                    {
                        iCounter += 1;
                        if (iScrollLines == iCounter)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Closed rows never count toward the stop condition; they only lengthen
                        // the distance returned.
                        iOpenLineCount += 1;
                        continue;
                    }
                }
            }
            else
            {
                // The downward walk mirrors the upward one and is bounded by the bottom of the
                // scrollable range.
                for (int i = iStartLine; this.ScrollableGridRangeInfo.Bottom >= i; i++)
                {
                    if (this.EditorGridModel.IsCloseRow(i) == false)
                    {
                        iCounter += 1;
                        if (iScrollLines == iCounter)
                        {
                            break;
                        }
                    }
                    else
                    {
                        iOpenLineCount += 1;
                        continue;
                    }
                }
            }

            // If the range ends before enough open rows are found, the distance gathered so far is
            // returned. If the start row lies outside the range, the loop does not run and the
            // default is returned.
            return iOpenLineCount;
        }
        /// <summary>
        /// 装置ラベル順序補正方向コマンド実行
        /// </summary>
        /// <param name="delta">拡大　縮小　値</param>
        private void incrementAndDecrementDeviceLabel(int delta)
        {
            // The wheel sign picks the command: a negative delta runs the decrement-device
            // command, a positive delta runs the increment-device command, and zero returns
            // without running anything.
            CommandInfo commandInfo = null;

            // 上方向
            if (0 > delta)
            {
                // コマンド情報　取得
                commandInfo = CommandInfoProvider.GetInstance().GetCommandInfo(
                    COMMAND_TYPE.DECREMENT_DEVICE_COMMAND);
            }
            // 下方向
            else if (0 < delta)
            {
                // コマンド情報　取得
                commandInfo = CommandInfoProvider.GetInstance().GetCommandInfo(
                    COMMAND_TYPE.INCREMENT_DEVICE_COMMAND);
            }
            else
            {
                return;
            }
            DoCommand(commandInfo);
        }
        /// <summary>
        ///編集画面の拡大縮小コマンドの情報インスタンスを作成します。　
        /// </summary>
        /// <param name="commandParam">拡大縮小操作のパラメータ</param>
        private void CreateSetScaleCommandInfo(SetScaleCommandParam commandParam)
        {
            // Builds the object that applies a scale, from the control's default column width, row
            // height and minimum column size, and links it to this grid and its model through the
            // parameter.
            LDEditorSetScale DelegateInit = new LDEditorSetScale(m_defaultColWidth,
                                                                 m_defaultRowHeight,
                                                                 m_defaultMinColSize);
            DelegateInit.GridControl = this;
            DelegateInit.EditorGridModel = this.EditorGridModel;
            commandParam.SetScaleCommand = DelegateInit;

            // 指定以外
            if (SCALING.SPECIFICATION != commandParam.Direction)
            {
                // For a relative direction, the new scale is derived from the model's current
                // scale. With SCALING.SPECIFICATION, the Scale already in the parameter is kept.
                int scale = ScaleUtility.CalculateScale(EditorGridModel.Scale, commandParam.Direction);
                commandParam.Scale = scale;
            }
        }



        #region 内部処理メソッド
        /// <summary>
        /// コマンドを実行する　
        /// </summary>
        /// <param name="commandType">コマンド　種類</param>
        internal void DoCommand(COMMAND_TYPE commandType)
        {
            // Runs a command by type, except in one case: a select-statement request in a
            // left/right split view that is not synchronized. In that case the grid only jumps to
            // the scope block's first line and does not run a command.
            try
            {

                CommandInfo commandInfo;

                // The redirect needs the model, its platform adapter, a scope block Id for the LD
                // body, and this control sitting in a splitter control inside an LDEditorControl.
                // Without all of these, the normal command path is taken.
                if (this.EditorGridModel != null && this.EditorGridModel.PlatformAdapter != null)
                {
                    Mileria.GXW3.Domain.Managed.Lang.Id scopeBlockId = EditorGridModel.PlatformAdapter.GetScopeBlockId(this.EditorGridModel.LdBodyId);
                    if (scopeBlockId != null && this.Parent is LDEditorSplitterControl && this.Parent.Parent is LDEditorControl)
                    {
                        LDEditorControl ldEditorControl = this.Parent.Parent as LDEditorControl;
                        if (ldEditorControl.IsLeftRightSplit())
                        {
                            if (!ldEditorControl.IsLeftRightSynchronized)
                            {
                                if (COMMAND_TYPE.SHOW_SELECT_STATEMENT == commandType)
                                {
                                    // The scope block's rows are looked up in this view's ladder
                                    // model, keyed by LDEditorGridControlID, so each split pane
                                    // moves within its own layout.
                                    BlockGridRowInfo rowInfo = this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).GetLadderBlockRow(scopeBlockId);
                                    SectionMoveToFirstLine(rowInfo);
                                    return;
                                }
                            }
                        }
                    }
                }

                // The normal path: the provider maps the type to a CommandInfo, which is executed
                // like the menu handlers do.
                commandInfo = CommandInfoProvider.GetInstance().GetCommandInfo(commandType);
                //コマンドの実行
                DoCommand(commandInfo);
            }
            catch (System.OutOfMemoryException exception)
            {
                //メモリ不足エラー表示
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDApplicationException exception)
            {
                int nFunctionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong PouElementID = EditorGridModel.PlatformAdapter.GetLdBodyElement(
                    EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(PouElementID);
                LDEditorErrorMessage.ShowErrorMessage(exception,pou,nFunctionMode);
            }
            catch (LDSystemException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
        }

        /// <summary>
        /// コマンドを実行する
        /// </summary>
        /// <param name="commandType">コマンド　種類</param>
        /// <param name="initType">表示タブ初期値</param>
        internal void DoCommand(COMMAND_TYPE commandType, INITIAL_DLG_TYPE initType)
        {
            try
            {
                // The dialog-type value is passed to the provider so the resulting command can
                // open a dialog with a chosen initial tab.
                CommandInfo commandInfo = CommandInfoProvider.GetInstance().GetCommandInfo(commandType, initType);
                //コマンドの実行
                DoCommand(commandInfo);
            }
            catch (System.OutOfMemoryException exception)
            {
                //メモリ不足エラー表示
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDApplicationException exception)
            {
                int nFunctionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong PouElementID = EditorGridModel.PlatformAdapter.GetLdBodyElement(
                    EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(PouElementID);
                LDEditorErrorMessage.ShowErrorMessage(exception,pou,nFunctionMode);
            }
            catch (LDSystemException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
        }
        /// <summary>
        /// コマンドを実行する
        /// </summary>
        /// <param name="commandType">コマンド　種類</param>
        /// <param name="editorType">表示タブ初期値</param>
        internal void DoCommand(COMMAND_TYPE commandType, EDITOR_SHOW_TYPE editorType)
        {
            try
            {
                // Like the overload above, but passes an editor display type to the provider
                // instead.
                CommandInfo commandInfo = CommandInfoProvider.GetInstance().GetCommandInfo(commandType, editorType);
                //コマンドの実行
                DoCommand(commandInfo);
            }
            catch (System.OutOfMemoryException exception)
            {
                //メモリ不足エラー表示
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDApplicationException exception)
            {
                int nFunctionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong PouElementID = EditorGridModel.PlatformAdapter.GetLdBodyElement(
                    EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(PouElementID);
                LDEditorErrorMessage.ShowErrorMessage(exception,pou,nFunctionMode);
            }
            catch (LDSystemException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
        }
        #endregion

        #endregion


        #region プロパティ

        /// <summary>
        /// 行選択モードプロパティ
        /// </summary>
        internal bool IsRowSelectMode
        {
            // Read-only view of the row-selection flag kept in the field.
            get { return m_bRowSelectMode; }
        }
        /// <summary>
        /// Identifies this grid's view. It is the key for GetLadderViewModel and is set as the
        /// ViewID when cells are loaded in MoveCell.
        /// </summary>
        internal Mileria.GXW3.Domain.Managed.Lang.Id LDEditorGridControlID{get; set;}

        #endregion

        internal bool GetContinueButton()
        {
            return ContinueButton;
        }

        internal void KeyDowmDialog(KeyEventArgs e)
        {
            // Only a fixed set of shortcuts is acted on while a dialog has focus. The key data is
            // first mapped by the platform adapter to a shortcut code, then KeyboardParser turns
            // that code into a CommandInfo.
            try
            {
                // キーボード入力コマンド　取得
                ushort uiKey = EditorGridModel.PlatformAdapter.GetCommand(e.KeyData);
                CommandInfo commandinfo = KeyboardParser.GetInstance().ShortCutToCommand(uiKey);

                // コマンド取得成功した場合
                if (commandinfo != null)
                {
                    // The five listed command types run, and e.Handled takes DoCommand's result.
                    // For any other command, or when no command maps, e.Handled is left as it was.
                    switch (commandinfo.CommandType)
                    {
                        case COMMAND_TYPE.Show_Circuit_Dialog_Command:
                        case COMMAND_TYPE.CHANGE_WRITE_MODE_COMMAND:
                        case COMMAND_TYPE.SHOW_ERROR_CODE_INFO_DIALOG_COMMAND:
                        case COMMAND_TYPE.SHOW_ERROR_CODE_LIST_DIALOG_COMMAND:
                        case COMMAND_TYPE.SHOW_HELP_COMMAND:
                            //コマンドの実行
                            e.Handled = DoCommand(commandinfo);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (LDApplicationException exception)
            {
                int nFunctionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong PouElementID = EditorGridModel.PlatformAdapter.GetLdBodyElement(
                    EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(PouElementID);
                LDEditorErrorMessage.ShowErrorMessage(exception,pou,nFunctionMode);
            }
            catch (System.OutOfMemoryException)
            {
                // OutOfMemoryException is shown as an LDSystemException with OUT_OF_MEMORY_ERROR.
                // LDSystemException itself is not caught here and passes to the caller.
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR));
            }
        }

        internal void MoveCell(
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon.CircuitShiftPos shiftPos,
            bool isMove)
        {
            // Moves the current cell to a block-relative position and, when isMove is set, on to
            // the next input position. It then updates any open dialog's parameters with the
            // result.
            try
            {
                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon.BlockGridRowInfo[] rowInfo =
                    this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).GetLadderBlockRow(new Mileria.GXW3.Domain.Managed.Lang.Id[] { shiftPos.BlockId });
                Mileria.GXW3.Domain.Managed.Lang.Id blockId = shiftPos.BlockId;
                // Converts the block-relative position to grid coordinates. For a block whose top
                // row is 5 and a view position of row 2, column 3, the grid row is ROW_OFFSET + 7
                // and the grid column is COL_OFFSET + 3.
                int nRow = LadderEditorDefine.ROW_OFFSET + rowInfo[0].Top + shiftPos.ViewPos.Row;
                int nCol = LadderEditorDefine.COL_OFFSET + shiftPos.ViewPos.Col;
                if (isMove)
                {
                    // From the pointer column, the move stays on the current cell's row and goes
                    // to the right bus-line column.
                    if (LadderEditorDefine.COL_POINTER_CELL == nCol)
                    {
                        nRow = this.CurrentCell.RowIndex;
                        nCol = LadderEditorDefine.COL_BUS_LINE_RIGHT;
                    }
                    else if ( EditorGridModel.GetColCount() != nCol)
                    {
                        // Any column other than the last one: the geometry for the current column
                        // count gives the end column of input arguments and the start column of
                        // output arguments of an FB/FUN.
                        FlatGridGeometry flatGridGeometry = new FlatGridGeometry(EditorGridModel.GetColCount());
                        int ArgEndCol = flatGridGeometry.PouInArgEndCol;
                        int OutArgStartCol = flatGridGeometry.PouOutArgStartCol;
                        int nOffsetrow;
                        // FBFUNが入力中以外は　nOffsetrow =0
                        if (!(this[nRow - shiftPos.ViewPos.Row,
                            PointerGridGeometry.StepNoCol + 2] .CellValue is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.PIStatementViewCell))
                        {
                            // STEP欄に装置名あるか
                            nOffsetrow = 0;
                        }
                        else
                        {
                            // When the block's first row holds a statement cell two columns after
                            // the step-number column, the FB/FUN body starts one row lower. The
                            // offset of 1 shifts the following checks down by that row.
                            nOffsetrow = 1;
                        }
                        
                        // The FB/FUN argument handling applies only when a POU cell sits next to
                        // the input-argument end column and the position is on that column or the
                        // output-argument start column. The row and column differences from
                        // SupportFBFUNArgInput are added to the grid position.
                        if (this[nRow - shiftPos.ViewPos.Row + nOffsetrow, ArgEndCol + 2] .CellValue is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.PouViewCell
                            && (ArgEndCol == shiftPos.ViewPos.Col || OutArgStartCol == shiftPos.ViewPos.Col))
                        {
                            Mileria.GXW3.Domain.Managed.Grid.GridPos SupportPos = SupportFBFUNArgInput(shiftPos.ViewPos, nOffsetrow, blockId, flatGridGeometry);
                            nRow += SupportPos.Row - shiftPos.ViewPos.Row;
                            nCol += SupportPos.Col - shiftPos.ViewPos.Col;
                        }
                        else
                        {
                            //EN　ENO対応
                            nCol = nCol + 1;
                        }
                    }
                    else if ( EditorGridModel.GetRowCount(this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID)) != nRow)
                    {
                        // On the last column, and not at the last grid row, the move wraps to the
                        // right bus-line column of the next row.
                        nCol = LadderEditorDefine.COL_BUS_LINE_RIGHT;
                        // If the next row is still inside the same block, the row simply advances
                        // by one.
                        if ((rowInfo[0].Top + shiftPos.ViewPos.Row +1) <= (rowInfo[0].Bottom))
                        {
                            nRow = nRow + 1;
                        }
                        else
                        {
                            // At the block's last row, the move goes to the next circuit block.
                            // When a section statement is shown and the row's block Id is a dummy
                            // replacement Id, that Id is used as the next block instead.
                            Mileria.GXW3.Domain.Managed.Lang.Id nextBlockId = EditorGridModel.PlatformAdapter.GetNextCircuitBlockId(
                                shiftPos.BlockId, this.EditorGridModel.LdBodyId);
                            // 区間文表示中
                            if (EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).IsSectionStatementShow())
                            {
                                // ブロックIDが次回路になった場合
                                Mileria.GXW3.Domain.Managed.Lang.Id tmpNextbloclID = this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).GetLadderBlockID(nRow);
                                if (EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).IsReplaceDummyBlockId(tmpNextbloclID))
                                {
                                    // nRowのbloclIDを次回路IDにする
                                    nextBlockId = tmpNextbloclID;
                                }
                            }

                            // If there is no next block, the position computed so far is kept.
                            if (null != nextBlockId)
                            {
                                // 入力中回路をnextBlockIdにする
                                blockId = nextBlockId;
                                Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon.BlockGridRowInfo[] tempRowInfo =
                                    this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).GetLadderBlockRow(new Mileria.GXW3.Domain.Managed.Lang.Id[] { nextBlockId });
                                // The move goes to the first grid row of the next block, and that
                                // block becomes the block reported to the dialog.
                                nRow = LadderEditorDefine.ROW_OFFSET + tempRowInfo[0].Top;

                                // A one-row load request for that first row under this view's Id,
                                // so its cells can be read column by column.
                                LDLoadBlockManager.GridInfo gridInfo = new LDLoadBlockManager.GridInfo();

                                gridInfo.RowCount = 1;
                                gridInfo.TopRowIndex = nRow;
                                gridInfo.ViewID = LDEditorGridControlID;
                                // The loop variable runs over columns. When any cell of the row is
                                // a note, the move goes one row lower so it does not land on the
                                // note line.
                                for (int y = 0; y < EditorGridModel.GetColCount(); ++y)
                                {
                                    Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell cell
                                        = EditorGridModel.BlockManeger.GetViewCell(gridInfo, nRow, y, this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID));
                                    if (null != cell
                                        && cell is Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.NoteViewCell)
                                    {
                                        nRow = nRow + 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Moves the current cell and scrolls it into view. On the last column of the last
                // grid row, nRow and nCol are left as computed.
                this.CurrentCell.MoveTo(nRow, nCol, GridSetCurrentCellOptions.ScrollInView);
                // The dialog is updated only when both a dialog and its parameter exist. The
                // parameter gets the new row, column and block, and the dialog is then told the
                // position moved.
                if (null != this.DialogContext.DialogParam
                  && null != this.DialogContext.Dialog)
                {
                    // 渡されたパラメータの情報を更新
                    UpdateDialogParam(this.DialogContext.DialogParam, nRow, nCol, blockId);
                    // sendParamにセットしたパラメータの情報を更新

                    this.DialogContext.Dialog.UpdateParamMove(this.DialogContext.DialogParam);
                }
            }
            catch (LDApplicationException exception)
            {
                int nFunctionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong PouElementID = EditorGridModel.PlatformAdapter.GetLdBodyElement(
                    EditorGridModel.LdBodyId).Parent.Id;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(PouElementID);
                LDEditorErrorMessage.ShowErrorMessage(exception, pou, nFunctionMode);
            }
            catch (System.OutOfMemoryException)
            {
                // An allocation failure is reported as an LDSystemException with
                // OUT_OF_MEMORY_ERROR, the same way KeyDowmDialog reports it.
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR));
            }
        }


    }
}
