/*
 * Provides copy and drag-and-drop for the ladder grid, plus a set of yes/no queries about the
 * current cell, the view options and the undo state. A drag starts in OnQueryOleDataSourceData,
 * which fills the drag's data object. A copy, or a copy and delete when deleteAfterCopy is true,
 * goes through OnCopy to the system clipboard. Both paths reach DoCopy, which wraps the request in
 * a CommandInfo for DoCommand. OnDragOver picks the drop effect from a pastability command, the
 * Ctrl key and whether the data came from this same editor, and otherwise falls back to
 * GetCommonClipBoardData for parts from other windows of the process. The cell and command queries
 * catch every exception and return false, while the option queries read their values directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Media;
using System.Windows.Forms;
using Syncfusion.ComponentModel;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.Parameter;
using ClipboardFormat = Mileria.GXW3.Utility.Managed.ClipboardFormat;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// 拡張ラダーエディタ用GridControl
    /// </summary>
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        #region Method

        #region Event
        /// <summary>
        /// Runs when a drag starts and fills eventArgs.DataObject with every form the drop side may
        /// need: the common parts-selection format, a favorite format for the current cell, the
        /// editor's own copy data, this window's id and the start cell. Any exception is swallowed,
        /// so a failure leaves a partly filled data object, and the event is still marked handled.
        /// </summary>
        private void OnQueryOleDataSourceData(object sender, GridQueryOleDataSourceDataEventArgs eventArgs)
        {
            try
            {
                // Both outputs come from the active range. If the conversion yields no rectangle,
                // rect.Value below throws InvalidOperationException and the catch skips every
                // remaining step.
                List<Tuple<Id, List<GridPos>>> grid;
                Rectangle? rect = null;
                ConvertToGridModelRange(
                    this.Selections.Ranges.ActiveRange, out grid, out rect);

                // The active range is captured, the selection is cleared and the same range is
                // selected again, so the selection holds just that range before the selected cells
                // are read below.
                GridRangeInfo lastRangeInfo = this.Selections.Ranges.ActiveRange;
                this.Selections.Clear();
                this.Selections.SelectRange(lastRangeInfo, true);

                // The common format is built from every ViewCell in the active range, in row-major
                // order. A column selection gives an empty list here.
                SetCommonClipBoardFormat.SetClipBoardFormat(
                    GetSelectedViewList(this.Selections.Ranges.ActiveRange),
                    EditorGridModel.PlatformAdapter,
                    eventArgs.DataObject,
                    EditorGridModel.LdBodyId,
                    ClipboardFormat.DataType.ToPartsSelection,
                    ClipboardFormat.DataTypeName.Base);

                // The favorite format holds only the single cell under the cursor, and it is added
                // only when that cell holds a ViewCell.
                object cellValue = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;
                if (cellValue is ViewCell)
                {
                    SetCommonClipBoardFormat.SetClipBoardFormat(
                        new List<ViewCell>() { (ViewCell)cellValue },
                        EditorGridModel.PlatformAdapter,
                        eventArgs.DataObject,
                        EditorGridModel.LdBodyId,
                        ClipboardFormat.DataType.ToFavorite,
                        ClipboardFormat.DataTypeName.Favorite);
                }

                // isClipboard is false because the data goes into the drag's data object rather
                // than the system clipboard, and nothing is deleted when the drag starts.
                DoCopy(grid, rect.Value, eventArgs.DataObject, false, false);
                
                // 自身を判定するために自ウインドウのGUIDをデータレイヤに入れておく
                eventArgs.DataObject.SetData(this.EditorControlId.GetType(), this.EditorControlId.ToString());

                // ドラッグ開始直前のセルポジションを保持しておく
                eventArgs.DataObject.SetData(LD_DRAG_START_POINT, new Point(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex));
            }
            catch
            {
            }
            // Handledのセットはサービス利用プログラムにて行わないと動作しない
            eventArgs.Handled = true;
        }

        /// <summary>
        /// 選択された範囲のViewCellを取得する。
        /// </summary>
        /// <param name="activeRange">選択範囲</param>
        /// <returns>選択された範囲のViewCellのリスト</returns>
        private List<ViewCell> GetSelectedViewList(GridRangeInfo activeRange)
        {
            List<ViewCell> viewList = new List<ViewCell>();

            // Only cell and row ranges yield ViewCells. Column, table and other range types give
            // an empty list.
            if (GridRangeInfoType.Cells == activeRange.RangeType)
            {
                // For a cell range the column span is the range's own Left to Right, both
                // inclusive.
                viewList = GetSelectedViewListForClipFormat(activeRange, activeRange.Left, activeRange.Right);
            }
            else if (GridRangeInfoType.Rows == activeRange.RangeType)
            {
                // A row selection is widened to the whole row width, from COL_POINTER_CELL
                // through ColCount. The range's own Left and Right are not used.
                viewList = GetSelectedViewListForClipFormat(activeRange, LadderEditorDefine.COL_POINTER_CELL, this.ColCount);
            }

            return viewList;
        }

        /// <summary>
        /// 選択された範囲のViewCellを取得する。
        /// </summary>
        /// <param name="activeRange">選択範囲</param>
        /// <param name="colStart">範囲を開始位置となるカラム位置</param>
        /// <param name="colEnd">範囲を終了位置となるカラム位置</param>
        /// <returns>選択された範囲のViewCellのリスト</returns>
        private List<ViewCell> GetSelectedViewListForClipFormat(GridRangeInfo activeRange, int colStart, int colEnd)
        {
            List<ViewCell> viewList = new List<ViewCell>();

            // Both loops use inclusive bounds, so a single-cell range at row 3, column 5 visits
            // exactly one cell. Values that are not a ViewCell, null included, are skipped rather
            // than added.
            for (int row = activeRange.Top; row <= activeRange.Bottom; row++)
            {
                for (int col = colStart; col <= colEnd; col++)
                {
                    object cellValue = this[row, col].CellValue;
                    if (cellValue is ViewCell)
                    {
                        viewList.Add((ViewCell)cellValue);
                    }
                }
            }
            return viewList;
        }

        /// <summary>
        /// Copies the current selection to the system clipboard, and also deletes the source cells
        /// when deleteAfterCopy is true. Errors are not rethrown; each exception kind maps to its
        /// own error message, and the catch order matters because the final bare catch would
        /// otherwise take every case.
        /// </summary>
        internal void OnCopy(bool deleteAfterCopy)
        {
            try
            {
                List<Tuple<Id, List<GridPos>>> gridModelDiagramPosList;
                Rectangle? selectedRectOnLadder;

                // Unlike the drag path, the selection is read through GetSelectedGridModelRange. A
                // null rectangle makes selectedRectOnLadder.Value throw, which ends in the general
                // programming-error message.
                GetSelectedGridModelRange(out gridModelDiagramPosList, out selectedRectOnLadder);

                // The copy command fills a fresh data object first, so the clipboard is touched
                // only after the command has returned without error.
                IDataObject dataObject = new DataObject();

                DoCopy(gridModelDiagramPosList, selectedRectOnLadder.Value, dataObject, deleteAfterCopy, true);

                // Clearing before SetDataObject leaves no older formats behind. Either call can
                // throw ExternalException when the clipboard cannot be opened, and that case is
                // reported as the clipboard error below.
                Clipboard.Clear();
                Clipboard.SetDataObject(dataObject);
            }
            catch (OutOfMemoryException ex)
            {
                LDEditorErrorMessage.ShowErrorMessage(ex);//通常
            }
            catch (LDSystemException ex)
            {
                LDEditorErrorMessage.ShowErrorMessage(ex);//システムエラー
            }
            catch (LDApplicationException ex)
            {
                // Input errors are reported with context: the POU is found through the parent of
                // the current ladder body element and is shown together with the platform's
                // function mode.
                int functionMode = EditorGridModel.PlatformAdapter.GetFunctionMode();
                ulong porLdBodyId = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId).Parent.Id;
                IPou pou = EditorGridModel.PlatformAdapter.GetPouElement(porLdBodyId);

                LDEditorErrorMessage.ShowErrorMessage(ex, pou, functionMode);//入力エラー
            }
            catch (ExternalException)
            {
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PASTETOCLIPBOARD_ERROR));//倒れメッセージ
            }
            catch
            {
                LDEditorErrorMessage.ShowErrorMessage(new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR));//倒れメッセージ
            }
        }

        /// <summary>
        /// Chooses between a plain copy command and a copy-and-delete command and runs it through
        /// DoCommand. For the delete case a LDGridCellSelector is built for the top-left cell of
        /// the active range; a selection over rows 4 to 6 and columns 2 to 5 gives row 4, column 2.
        /// </summary>
        private void DoCopy(List<Tuple<Id, List<GridPos>>> sourcePosList, Rectangle rect, IDataObject dataObject, bool deleteAfterCopy = false, bool isClipboard = false)
        {
            CommandInfo commandInfo = null;

            if (! deleteAfterCopy)
            {
                commandInfo = new CommandInfo(COMMAND_TYPE.COPY_COMMAND, new CopyCommandParam(sourcePosList, rect, dataObject, isClipboard));
            }
            else
            {
                LDGridCellSelector selector = new LDGridCellSelector(this, this.Selections.Ranges.ActiveRange.Top, this.Selections.Ranges.ActiveRange.Left);
                commandInfo = new CommandInfo(COMMAND_TYPE.COPYANDDELETE_COMMAND, new CopyAndDeleteCommandParam(sourcePosList, rect, dataObject, selector, isClipboard));
            }

            DoCommand(commandInfo);
        }

        /// <summary>
        /// A drop counts as a move only when the source allows Move, the data can be pasted, Ctrl
        /// is not held and IsMySession accepts the session id the data carries.
        /// </summary>
        bool IsDragForMove(DragEventArgs dragEventArgs, bool isPastable, string sessionId)
        {
            return (dragEventArgs.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move
                && isPastable
                && !IsCtrlKeyPressed(dragEventArgs)
                && IsMySession(sessionId);
        }

        /// <summary>
        /// A drop counts as a copy when the source allows Copy, the data can be pasted, and either
        /// Ctrl is held or IsMySession rejects the id. For example, dragging inside this editor
        /// with Ctrl held fails the move test and passes this one; without Ctrl the move test wins
        /// because OnDragOver checks it first.
        /// </summary>
        bool IsDragForCopy(DragEventArgs dragEventArgs, bool isPastable, string sessionId)
        {
            return (dragEventArgs.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy
                && isPastable
                && (IsCtrlKeyPressed(dragEventArgs) || !IsMySession(sessionId));
        }

        private void OnDragOver(object sender, DragEventArgs dragEventArgs)
        {
            try
            {
                // The pastability command inspects the dragged data and sets param.IsPastable,
                // which is read only after DoCommand returns.
                GetPastabilityCommandParam param = new GetPastabilityCommandParam(dragEventArgs.Data);
                CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.GET_PASTABILITY_COMMAND, param);

                DoCommand(commandInfo);

                // Reads back the window id stored at drag start, keyed by the id's type. Data
                // without that format yields null, and the null is passed on to the session
                // checks.
                string sessionId = dragEventArgs.Data.GetData(this.EditorControlId.GetType()) as String;

                if (IsDragForMove(dragEventArgs, param.IsPastable, sessionId))
                {
                    dragEventArgs.Effect = DragDropEffects.Move;
                }
                else if (IsDragForCopy(dragEventArgs, param.IsPastable, sessionId))
                {
                    dragEventArgs.Effect = DragDropEffects.Copy;
                }
                else
                {
                    // ダウンロード・アップロードは延長ラダーエディタ間でのみ実施できる
                    byte[] clipboardData;
                    // Data the editor cannot paste may still be a common-format part from another
                    // window of this process. A recognised parts type is offered as a copy, and
                    // anything else is refused.
                    CClipboardPartsType partsType = GetCommonClipBoardData(dragEventArgs.Data, out clipboardData);

                    if (partsType != null
                        && IsPastablePartsType(partsType.DataType))
                    {
                        dragEventArgs.Effect = DragDropEffects.Copy;
                    }
                    else
                    {
                        dragEventArgs.Effect = DragDropEffects.None;
                    }
                }
            }
            catch
            {
                // Any failure while probing the data refuses the drop instead of letting the
                // exception leave the event handler.
                dragEventArgs.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// True when the parts type falls in any of four groups: text (Device, Label, Unit_Label),
        /// instruction (MLib, SLib, Operator), FUN/FB and motion-control FUN/FB. Any type not
        /// listed in these helpers gives false.
        /// </summary>
        private bool IsPastablePartsType(uint partsType)
        {
            return IsPastableText(partsType)
                || IsPastableInstruction(partsType)
                || IsPastableFUNFB(partsType)
                || IsPastableMCFUNFB(partsType);
        }

        private bool IsPastableText(uint partsType)
        {
            if (PartsType.Device == partsType
                || PartsType.Label == partsType
                || PartsType.Unit_Label == partsType)
            {
                return true;
            }
            return false;
        }

        private bool IsPastableInstruction(uint partsType)
        {
            if (PartsType.MLib == partsType
                || PartsType.SLib == partsType
                || PartsType.Operator == partsType)
            {
                return true;
            }
            return false;
        }

        private bool IsPastableFUNFB(uint partsType)
        {
            if (PartsType.Fun == partsType
                || PartsType.Fb == partsType
                || PartsType.Unit_Fb == partsType
                || PartsType.Library_Fb == partsType
                || PartsType.Library_Fun == partsType)
            {
                return true;
            }
            return false;
        }

        private bool IsPastableMCFUNFB(uint partsType)
        {
            if (PartsType.Library_MotionControl_Fb == partsType
                || PartsType.Library_MotionControl_Fun == partsType)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 貼り付け可能かどうかを取得する。
        /// 列選択している場合は、貼り付け不可能。
        /// </summary>
        /// <returns>true：貼り付け可能、false：貼り付け不可能。</returns>
        public Boolean IsPastable()
        {
            try
            {
                // Pasting is refused when nothing is selected or when whole columns are selected.
                // Otherwise the system clipboard's current data object goes through the same
                // pastability command used while dragging.
                if (!(0 >= Selections.Count || this.IsSelectedCols()))
                {
                    GetPastabilityCommandParam param = new GetPastabilityCommandParam(Clipboard.GetDataObject());
                    CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.GET_PASTABILITY_COMMAND, param);

                    DoCommand(commandInfo);

                    return param.IsPastable;
                }
                return false;
            }
            catch
            {
                // Clipboard access errors and command errors both read as not pastable.
                return false;
            }
        }

        /// <summary>
        /// 挿入貼り付け可能かどうかを取得する。
        /// </summary>
        /// <returns>true:挿入貼り付け可能 false:挿入貼り付け不可能</returns>
        public Boolean IsInsertPastable()
        {
            try
            {
                // True only when ordinary paste is possible and the processor reports
                // IsOverwriteMode as true. If either condition fails, or an exception occurs, the
                // result is false.
                if (IsPastable() && this.EditorGridModel.GetProcessor().IsOverwriteMode)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 選択中のセルはコンタクトかどうかを取得する。
        /// エディタにフォーカスされていなかったり、GridModel上位置指定されておらず、
        /// 選択位置のＩＤが空の場合にもfalseが戻る
        /// </summary>
        /// <returns>コンタクトならtrue    コンタクトでなければfalse</returns>
        public Boolean IsContactCell()
        {
            try
            {
                // The value is cast with as, so a value that is not a ViewCell is passed to
                // ToCellTyep as null. Only the six contact cell types below give true, and any
                // exception gives false.
                object cellValue = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;
                // ToCellTyep is called again for each comparison, up to six times, on the same
                // value.
                if (CELL_TYPE.LDCell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell)      //LD Cell
                    || CELL_TYPE.LDICell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell)    //LDI Cell
                    || CELL_TYPE.LDPCell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell)    //LDP Cell
                    || CELL_TYPE.LDPICell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell)   //LDPI Cell
                    || CELL_TYPE.LDFCell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell)    //LDF Cell
                    || CELL_TYPE.LDFICell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell))  //LDFI Cell
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 横線カーソルか
        /// </summary>
        public Boolean IsHLineCell()
        {
            try
            {
                // Uses the same lookup as IsContactCell and matches only CELL_TYPE.HLineCell.
                object cellValue = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;
                if (CELL_TYPE.HLineCell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        public Boolean IsINVCell()
        {
            try
            {
                // True only for CELL_TYPE.INVCell; errors give false.
                object cellValue = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;
                if (CELL_TYPE.INVCell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        public Boolean IsMEPMEFCell()
        {
            try
            {
                // Either MEPCell or MEFCell gives true.
                object cellValue = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;
                if (CELL_TYPE.MEPCell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell)       //MEP Cell
                    || CELL_TYPE.MEFCell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell))   //MEF Cell
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// デバイス、ラベルの表示を行うか
        /// </summary>
        /// <returns>true:表示する false:表示しない</returns>
        public Boolean IsShowComment()
        {
            // Returns the option's IsDeviceCommentVisible flag unchanged; the if adds no other
            // condition.
            if (this.EditorGridModel.Option.IsDeviceCommentVisible)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 表示単位
        /// </summary>
        /// <returns>true:デバイス false:ラベル</returns>
        public Boolean IsDeviceVisible()
        {
            return this.EditorGridModel.Option.IsDeviceVisible;
        }

        /// <summary>
        /// ノート表示を行うか
        /// </summary>
        /// <returns>true:表示する false:表示しない</returns>
        public Boolean IsNoteVisible()
        {
            // Note and statement visibility are read from the view model looked up by this
            // control's LDEditorGridControlID, while the comment and device flags above come from
            // EditorGridModel.Option.
            if (this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).IsNoteVisible)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// フォントサイズの自動調整を行うか
        /// </summary>
        /// <returns>true:行う false:行わない</returns>
        public Boolean IsAutoVisible()
        {
            // Font auto-scaling is read from the platform's ladder options, not from the editor
            // model's options.
            if (this.EditorGridModel.PlatformAdapter.LadderOptionAccessor.AutoScaleFontSize)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// インラインSTの表示
        /// </summary>
        /// <returns>true:表示する false:表示しない</returns>
        public Boolean IsStatementVisible()
        {
            if (this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).IsStatementVisible)
            {
                return true;
            }
            return false;
        }

        public Boolean IsStatementNoteCell()
        {
            try
            {
                object cellValue = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;
                // Note, statement and PI statement cells all count. IsStatementCell, by contrast,
                // accepts only statement cells.
                if (CELL_TYPE.NoteCell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell) 
                    || CELL_TYPE.StatementCell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell) 
                    || CELL_TYPE.PIStatementCell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell)
                    )
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public Boolean IsStatementCell()
        {
            try
            {
                object cellValue = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;
                // The is check runs first, so a value that is not a ViewCell returns false without
                // calling ToCellTyep.
                if (cellValue is ViewCell && CELL_TYPE.StatementCell == LadderCellDefine.GetInstance().ToCellTyep(cellValue as ViewCell) )
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public Boolean IsChangeStatementNoteType() {
              try
              {
                  // Only the ST and PI program modes qualify. In any other mode, or when the
                  // current cell is not a note or statement cell, the method falls through to
                  // false, and an exception from GetPrgMode also gives false.
                  LD_MODE_TYPE prgMode = EditorGridModel.PlatformAdapter.GetPrgMode(EditorGridModel.LdBodyId);
                  if (LD_MODE_TYPE.ST == prgMode || LD_MODE_TYPE.PI == prgMode)
                  {
                      if (IsStatementNoteCell())
                      {
                          return true;
                      }
                  }
              }
              catch
              {
                  return false;
              }
              return false; 
        }

        public Boolean IsUndoable()
        {
            try
            {
                // Undo and redo share GetUndoRedoableCommandParam and differ only in command type;
                // the command writes its answer into param.IsUndoRedoable.
                GetUndoRedoableCommandParam param = new GetUndoRedoableCommandParam();
                CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.Get_Undoable_Command, param);

                DoCommand(commandInfo);

                return param.IsUndoRedoable;
            }
            catch
            {
                return false;
            }
        }

        public Boolean IsRedoable()
        {
            try
            {
                GetUndoRedoableCommandParam param = new GetUndoRedoableCommandParam();
                CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.Get_Redoable_Command, param);

                DoCommand(commandInfo);

                return param.IsUndoRedoable;
            }
            catch
            {
                return false;
            }
        }

        public Boolean IsLadderTextExportStepNo()
        {
            return this.EditorGridModel.Option.IsLadderTextExportStepNo;
        }

        /// <summary>
        /// Looks for a common-format part put on the data object by a window of this same process.
        /// Returns the first match, with clipboardData holding that part's binary. When nothing
        /// matches it returns null, and clipboardData is then null or the raw bytes of the last
        /// format read.
        /// </summary>
        private CClipboardPartsType GetCommonClipBoardData(IDataObject dataObject, out byte[] clipboardData)
        {
            clipboardData = null;

            // The mode is read once before the loop. In MELSEC or MELSEC_ST mode, the first format
            // present ends the search with null, so such data is never accepted there.
            LD_MODE_TYPE prgMode = this.EditorGridModel.PlatformAdapter.GetPrgMode(this.EditorGridModel.LdBodyId);

            // Each map entry pairs a data format key with the window types allowed to supply it.
            // Formats that are absent, or not stored as a MemoryStream, give null and are skipped.
            foreach (var typeMap in GetDropTargetMap().Value)
            {
                MemoryStream memoryStream = dataObject.GetData(typeMap.Key) as MemoryStream;

                if (memoryStream != null)
                {
                    if (LD_MODE_TYPE.MELSEC == prgMode
                        || LD_MODE_TYPE.MELSEC_ST == prgMode)
                    {
                        return null;
                    }

                    // The whole stream is read from position 0, so a stream that an earlier reader
                    // left at its end is still read in full.
                    clipboardData = new byte[memoryStream.Length];
                    memoryStream.Seek(0, SeekOrigin.Begin);
                    memoryStream.Read(clipboardData, 0, (int)memoryStream.Length);

                    if (clipboardData != null)
                    {
                        using (CClipboardFormat format = new CClipboardFormat())
                        {
                            // The raw bytes are turned into a CClipboardFormat, which the using
                            // block disposes, including on the early return.
                            format.Deserialize(clipboardData);

                            // Accepted only when the data came from this process, from a window
                            // type listed for this format and with at least one entry. A failed
                            // check moves on to the next format.
                            if ((long)format.ProcessId == System.Diagnostics.Process.GetCurrentProcess().Id
                                && typeMap.Value.Contains((ulong)(format.WindowType))
                                && format.DataNum != 0)
                            {
                                // Only entry 0 is used, even when DataNum is larger, and
                                // clipboardData is replaced by that entry's bytes.
                                clipboardData = format.GetBinary(0);

                                return new CClipboardPartsType(clipboardData);
                            }
                        }
                    }
                }
            }

            // Reached when no format is present or none passes the checks.
            return null;
        }
        #endregion

        #endregion
    }
}
