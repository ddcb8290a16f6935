/*
 * Turns double-clicks and their modifier variants on the ladder grid into command requests, and
 * passes every request to the current state command object. LeftDoubleClick picks a CommandInfo
 * from the clicked cell's kind, the edit mode, the program mode and a project option. For comment
 * edits it first hit-tests the comment area of the cell. DoCommand then works out the target cell
 * type through GetCellType and forwards the request, so SetStateCommand must have run first; until
 * then every request is dropped. GetCellType can swap in another target cell for left-line edits,
 * mouse line edits, contactable queries and deletions.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    using System;
    using System.Drawing;
    using System.Linq;
    using Syncfusion.Windows.Forms.Grid;
    using System.Windows.Forms;
    using Mileria.GXW3.Entity.Managed.Base;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

    public partial class LDEditorGridControl
    {
        #region プロパティ
        #endregion

        #region メソッド
        /// <summary>
        /// 左ダブルクリック処理
        /// </summary>
        private void LeftDoubleClick()
        {
            // Every branch below assigns commandInfo except the combo-box/header branch, which
            // returns without issuing anything.
            CommandInfo commandInfo;
            // Stays UnknownCell when the current cell value is not a ViewCell, so only the
            // renderer and type checks further down can apply.
            CELL_TYPE cellType = CELL_TYPE.UnknownCell;
            object targetCell = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;
            if (targetCell is ViewCell)
            {
                ViewCell targetCellModel = targetCell as ViewCell;
                cellType = LadderCellDefine.GetInstance().ToCellTyep(targetCellModel);
            }

            // An IST cell is checked before the renderer test, so it opens inline ST editing even
            // on a combo or header renderer.
            if (CELL_TYPE.IstCell == cellType)
            {
                IstViewCell celll = targetCell as IstViewCell;
                commandInfo = new CommandInfo(COMMAND_TYPE.EDIT_INLINE_ST_COMMAND, new EditIstCellCommandParam(this, celll.IstBlockId));
            }
            else if (this.CurrentCell.Renderer is GridComboBoxCellRenderer || 
                     this.CurrentCell.Renderer is GridHeaderCellRenderer)
            {
                // do nothing.
                return;
            }
            else if (targetCell is FunctionBlockViewCell || targetCell is FunctionViewCell)
            {
                // IN OUT列の場合はパラメータ編集画面を表示する
                Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, Mileria.GXW3.Domain.Managed.Grid.GridPos> ret = GetCursorPos(this.LastMousePosition.X, this.LastMousePosition.Y);
                // The grid position under the last mouse position decides this. When that position
                // is on row 0 of the block and the current row holds a FunctionBlockViewCell at
                // the column after the hit column, argument editing opens instead of the
                // program/label/data action.
                if (this[this.CurrentCell.RowIndex, ret.Item2.Col + 1].CellValue is FunctionBlockViewCell && ret.Item2.Row == 0)
                {
                    commandInfo = new CommandInfo(COMMAND_TYPE.EDIT_ARGMENT_COMMAND, new EditArgmentCommadParam());
                }
                else
                {
                    // Any option value other than the two editor-opening values falls through to
                    // the show-data command.
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.FB_FUN_DClick_Action action = EditorGridModel.PlatformAdapter.LadderOptionAccessor.FBFUNDClickAction;
                    if (action == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.FB_FUN_DClick_Action.OPEN_PRG_SEQUENCE)
                    {
                        commandInfo = new CommandInfo(COMMAND_TYPE.FB_FUN_LeftDoubleClick_ShowEditor, new ShowEditorCommandParam(EDITOR_SHOW_TYPE.POU_PROGRAM));
                    }
                    else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.FB_FUN_DClick_Action.OPEN_LABEL_EDITOR == action)
                    {
                        commandInfo = new CommandInfo(COMMAND_TYPE.FB_FUN_LeftDoubleClick_ShowEditor, new ShowEditorCommandParam(EDITOR_SHOW_TYPE.LABEL_EDITOR));
                    }
                    else
                    {
                        commandInfo = new CommandInfo(COMMAND_TYPE.FB_FUN_LeftDoubleClick_ShowData, new ChangeTypeCommandParam());
                    }
                }
            }
            else if (EditorGridModel.EditMode == LadderEditorDefine.EditorEditMode.Circuit)
            {
                // Null means no comment-edit command was chosen yet; the block at the end of this
                // branch then supplies note or circuit-dialog editing.
                commandInfo = null;

                // コメントを追加・変更可能な状態かを判定する
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE ldModeType = EditorGridModel.PlatformAdapter.GetPrgMode(EditorGridModel.LdBodyId);
                // Inline comment editing is tried only in COMMENT_EDIT or WATCH program mode, only
                // while comments are shown, and only when the row below the current one is not a
                // closed row.
                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.COMMENT_EDIT == ldModeType || Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.WATCH == ldModeType)
                {
                    // LDフォントカラーの設定によらず、有効となる注釈を設定した場合はインライン編集するように変更。
                    if (IsShowComment() && this.CurrentCell != null && EditorGridModel.IsCloseRow(this.CurrentCell.RowIndex + 1) == false)
                    {
                        // Each element kind maps to its own comment command type. For every kind,
                        // CanEditComment also requires the click to fall inside the cell's comment
                        // area.
                        if (targetCell is SingleCellElementViewCell)
                        {
                            SingleCellElementViewCell cell = targetCell as SingleCellElementViewCell;
                            if (cell != null && CanEditComment(cell.LabelName, cell.DeviceName, cell.Variable))
                            {
                                commandInfo = new CommandInfo(COMMAND_TYPE.SIMPLE_EDIT_COMMENT, new EditArgmentCommadParam());
                            }
                        }
                        else if (targetCell is ArgumentViewCell)
                        {
                            ArgumentViewCell cell = targetCell as ArgumentViewCell;
                            if (cell != null && CanEditComment(cell.LabelName, cell.DeviceName, cell.Variable))
                            {
                                commandInfo = new CommandInfo(COMMAND_TYPE.SIMPLE_EDIT_COMMENT_ARGMENT, new EditArgmentCommadParam());
                            }
                        }
                        else if (targetCell is PointerViewCell)
                        {
                            PointerViewCell cell = targetCell as PointerViewCell;
                            // A pointer cell needs both the pointer and its variable. It is also
                            // refused when the ladder block under the cursor is a
                            // PouCompositeGrid.
                            if (cell != null && cell.Pointer != null && cell.Pointer.Variable != null)
                            {
                                Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, Mileria.GXW3.Domain.Managed.Grid.GridPos> ret = GetCursorPos(this.LastMousePosition.X, this.LastMousePosition.Y);
                                bool isUDFBBlock = EditorGridModel.GetLadderViewModel(LDEditorGridControlID).LadderModel.GetLadderBlock(ret.Item1) is Domain.Managed.Lang.Ladder.GridModel.Block.PouCompositeGrid;
                                if (isUDFBBlock == false)
                                {
                                    if (CanEditComment(cell.LabelName, cell.DeviceName, cell.Pointer.Variable))
                                    {
                                        commandInfo = new CommandInfo(COMMAND_TYPE.SIMPLE_EDIT_COMMENT_POINTER, new EditArgmentCommadParam());
                                    }
                                }
                            }
                        }
                        else if (targetCell is VariableViewCell)
                        {
                            VariableViewCell cell = targetCell as VariableViewCell;
                            if (cell != null && CanEditComment(cell.LabelName, cell.DeviceName, cell.Variable))
                            {
                                commandInfo = new CommandInfo(COMMAND_TYPE.SIMPLE_EDIT_COMMENT_VARIABLE, new EditArgmentCommadParam());
                            }
                        }
                    }
                }

                // インライン編集
                if (commandInfo == null)
                {
                    // A note cell directly above an IST cell gets the provider's Edit_Note
                    // command. Every other cell opens the circuit dialog for the current cell with
                    // an empty initial string.
                    if (CELL_TYPE.NoteCell == cellType && this[this.CurrentCell.RowIndex + 1, this.CurrentCell.ColIndex].CellValue is IstViewCell) // 下のセルがST
                    {
                        commandInfo = CommandInfoProvider.GetInstance().GetCommandInfo(COMMAND_TYPE.Edit_Note);
                    }
                    else
                    {
                        commandInfo = new CommandInfo(COMMAND_TYPE.Show_Circuit_Dialog_Command, new EditCellCommandParam(INITIAL_DLG_TYPE.CURRENT_CELL_DLG, string.Empty));
                    }
                }
            }
            else
            {
                // ダイアログ表示
                commandInfo = this.GetCommentEditCommandParam();
            }

            // DoCommand ignores a null commandInfo and returns false.
            this.DoCommand(commandInfo);
        }

        /// <summary>
        /// 水平線の高さを取得します(isFoldedがtrueの時|▽|が表示される行も加算)。
        /// </summary>
        /// <param name="isFolded">isFoldedがtrueの場合▼が表示される行の高さも加算します。</param>
        /// <returns>高さ</returns>
        private int GetHLineHeight(bool isFolded)
        {
            // Same value as GetIconHeight; the flag decides whether the folded-marker row height
            // is included.
            return GetIconHeight(isFolded);
        }

        /// <summary>
        /// クリックしたセルにおいて、クリックしたポイントが注釈エリアかどうかを判定します。
        /// </summary>
        /// <returns>注釈エリアのクリックポイントかどうかを返します。</returns>
        private bool IsClickedPointInCommentArea()
        {
            // All coordinates are brought into screen space so that the cell edges, the comment
            // band and the click can be compared directly.
            Rectangle cellRect = this.CurrentCell.Renderer.GetCellBoundsCore(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);

            // Only the X of rightBottomScreen (the cell's left edge) and of leftTopScreen (the
            // cell's right edge) are used below; leftBottomScreen supplies the cell's bottom Y.
            Point rightBottomScreen = this.CurrentCell.Renderer.Grid.PointToScreen(new Point(cellRect.X, cellRect.Y));
            Point leftTopScreen = this.CurrentCell.Renderer.Grid.PointToScreen(new Point(cellRect.Right, cellRect.Y));
            Point leftBottomScreen = this.CurrentCell.Renderer.Grid.PointToScreen(new Point(cellRect.X, cellRect.Bottom));
            // The stored mouse position goes to this control's client coordinates and then back to
            // screen coordinates through the renderer's grid.
            Point clickedPointPosition =  this.PointToClient(new Point(this.LastMousePosition.X, this.LastMousePosition.Y));
            Point clickedPointScreen = this.CurrentCell.Renderer.Grid.PointToScreen(new Point(clickedPointPosition.X, clickedPointPosition.Y));

            int commentStartY = 0;
            int commentEndY = 0;

            LDEditorOpitonData option = EditorGridModel.Option;
            LDEditorFontColor fontColor = EditorGridModel.FontColor;
            // Without option or font-colour data no comment band can be measured, so the click
            // counts as outside it.
            if (option == null || fontColor == null)
            {
                return false;
            }

            //セル位置取得
            using (Font font = new Font(fontColor.StringFontName, fontColor.StringFontSize, fontColor.StringFontStyle))
            {
                // The adjustment stays 0 for non-ViewCell values. It is used only in the
                // non-auto-scale branch, to shift the bottom edge to the renderer's drawing
                // bottom.
                int adjust = 0;
                if (this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue is ViewCell)
                {
                    adjust = EditorGridModel.GetRenderer().GetBottomCordinate(((ViewCell)this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue).RendererKey, cellRect);
                }
                if (option.IsAutoScaleFontSize)
                {
                    //▼が表示される行も追加
                    Point eRect = this.CurrentCell.Renderer.Grid.PointToScreen(new Point(cellRect.X, cellRect.Y));
                    // In auto-scale mode the band starts below the unfolded icon row plus a
                    // zoom-scaled 7-pixel offset plus 1. For example, a cell top of 300, an icon
                    // height of 16 and a scaled offset of 7 give a start of 324.
                    int hedderHeight = eRect.Y + GetHLineHeight(false);
                    int offset = ScaleUtility.CalculateSize(7, EditorGridModel.PlatformAdapter.GetZoomInfo().DispScale);
                    commentStartY = (int)(hedderHeight + offset + 1);
                }
                else
                {
                    // Otherwise the band sits above the adjusted bottom edge. For example, a
                    // bottom of 400, an adjustment of 0, a font height of 15 and 2 comment lines
                    // give a start of 370.
                    commentStartY = leftBottomScreen.Y + adjust - (int)((font.GetHeight() * option.DeviceCommentLines));
                }

                // Despite its name, commentEndY is a band height, not an end coordinate. With 15 ×
                // 2 + 1 = 31 and a start of 370, a click hits only when its Y is strictly between
                // 370 and 401 and its X is from the left edge up to but excluding the right edge.
                commentEndY = (int)((font.GetHeight() * option.DeviceCommentLines) + 1);
            }

            //上下左右グリッド位置判定
            if (rightBottomScreen.X <= clickedPointScreen.X && 
                clickedPointScreen.X < leftTopScreen.X && 
                commentStartY < clickedPointScreen.Y && 
                clickedPointScreen.Y < commentStartY + commentEndY )
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 注釈編集可能判定
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <param name="deviceName">デバイス名</param>
        /// <param name="variable">許容変数</param>
        /// <returns></returns>
        private bool CanEditComment(string labelName, string deviceName, Domain.Managed.Lang.Variable variable)
        {
            // The label name wins. A null or empty label falls back to the device name for the
            // registration check.
            string name = labelName;
            if (string.IsNullOrEmpty(labelName))
            {
                name = deviceName;
            }

            ulong pouId = EditorGridModel.GetPouId();

            // Short-circuiting runs the pixel hit-test only after registration is allowed and the
            // variable is not an UndefinedLabel. A null variable passes the type test.
            if (EditorGridModel.PlatformAdapter.IsCanRegComment(pouId, name) &&
                variable is Domain.Managed.Lang.UndefinedLabel == false &&
                IsClickedPointInCommentArea() == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Crl+左ダブルクリック処理
        /// </summary>
        private void CtrlLeftDoubleClick()
        {
            // The wait cursor lives only while the outline open/close command runs and is disposed
            // even if the command throws.
            using (Mileria.GXW3.Standard.Managed.WaitCursor waitCursor = new Mileria.GXW3.Standard.Managed.WaitCursor())
            {
                OutlineOpenCloseCommandParam commandParam = new OutlineOpenCloseCommandParam(false);
                CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.OUTLINE_OPEN_CLOSE_COMMAND, commandParam);
                DoCommand(commandInfo);
            }
        }

        /// <summary>
        /// Ctrl+Shift+左ダブルクリック処理
        /// </summary>
        private void CtrlShiftLeftDoubleClick()
        {
            // Always requests the split POU program editor, whatever cell is current.
            CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.EDITOR_SHOW_COMMAND, new ShowEditorCommandParam(EDITOR_SHOW_TYPE.POU_PROGRAM_SPLIT));
            DoCommand(commandInfo);
        }

        /// <summary>
        /// Shift+左ダブルクリック処理
        /// </summary>
        private void ShiftLeftDoubleClick()
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE type;
            type = EditorGridModel.PlatformAdapter.GetPrgMode(EditorGridModel.LdBodyId);
            // Shift+double-click acts only in MONITOR or WATCH program mode; in every other mode
            // it returns without a command.
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.MONITOR != type && Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LD_MODE_TYPE.WATCH != type)
            {
                return;
            }

            // The parameter carries no cell data of its own; the nulls and -1 are passed as they
            // stand.
            CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.SET_MONITOR_VALUE_COMMAND, new MonitorCellCommandParam(null, null, -1));
            DoCommand(commandInfo);
        }

        /// <summary>
        /// StateCommandBaseを設定する。
        /// </summary>
        /// <param name="stateCommandBase">StateCommandBaseのインスタンス</param>
        internal void SetStateCommand(StateCommandBase stateCommandBase)
        {
            // Every context menu item is made visible again before this state's hidden list is
            // applied. Without that reset, items hidden by the previous state would stay hidden.
            m_stateComandBase = stateCommandBase;

            // ContextMenuを全表示にしておく
            foreach (ToolStripItem item in m_contextMenu.Items)
            {
                item.Visible = true;
            }

            //非表示メニューあり。
            foreach (LadderEditorDefine.Cotext_Menu_Type type in m_stateComandBase.GetunVisibleContextMenuList())
            {
                ToolStripItem consision;
                // Menu types missing from the dictionary leave consision null and are skipped.
                // After this loop the real-time monitor item is forced visible, even if the state
                // lists it as hidden.
                m_contextMenuDictionary.TryGetValue(type, out consision);

                if (consision != null)
                {
                    consision.Visible = false;
                }
            }

            //リアルタイムモニタはContextMenuに表示
            m_RealTimeMonitorMenuItem.Visible = true;
        }

        /// <summary>
        /// エディタグリッドコントロールの初期化を行います。
        /// </summary>
        internal void InitializeEditorGridControl()
        {
            // Exactly one of the two name-format items is checked. Any display type other than
            // ONE_CELL selects the CR/LF format.
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE.ONE_CELL == EditorGridModel.LdBodyOption.LabelDisplay)
            {
                this.m_nameFormatOneCellMenuItem.Checked = true;
            }
            else
            {
                this.m_nameFormatCRLFMenuItem.Checked = true;
            }

            // Keeps the base grid's default column width, row height and minimum resize width in
            // fields, taken at the time this method runs.
            m_defaultColWidth = base.DefaultColWidth;
            m_defaultRowHeight = base.DefaultRowHeight;
            m_defaultMinColSize = base.MinResizeColSize;

            SetIstContextMenuEvent();
        }

        /// <summary>
        /// 編集ロジックに対する要求を伝達し、返答を受け取ります。
        /// </summary>
        /// <param name="commandInfo">実行するコマンドの情報</param>
        /// <returns>処理結果</returns>
        internal bool DoCommand(CommandInfo commandInfo)
        {
            // Returns true whenever a state and a command are present, even when the cell type
            // resolves to UnknownCell and nothing is issued. dialogCommandParam is cleared in both
            // of those cases.
            bool result = false;

            if ((m_stateComandBase != null) && (commandInfo != null))
            {
                // コマンド情報に沿ってグリッドControlに設定されているセルの型を取得する。
                CELL_TYPE type = this.GetCellType(commandInfo);

                // An unknown target cell suppresses the command entirely, including parameter
                // creation and the reload below.
                if (type != CELL_TYPE.UnknownCell)
                {
                    // コマンドパラメータの生成。
                    this.CreateCommandParam(commandInfo.CommandParam);

                    // When a delete covers more than one element, every ladder block row from 0 to
                    // the total row count is loaded downward before the delete is issued.
                    if (commandInfo.CommandParam is DeleteCommandParam && 1 < ((DeleteCommandParam)commandInfo.CommandParam).DeleteElementInfo.Count)
                    {
                        LadderViewModel viewModel = EditorGridModel.GetLadderViewModel(LDEditorGridControlID);
                        viewModel.LoadLadderBlock(0, viewModel.GetTotalRowCount(), Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon.Direction.DOWN, false, false);
                    }
                    // 指定したコマンドを発行する。
                    this.m_stateComandBase.DoCommand(type, commandInfo.CommandType, commandInfo.CommandParam);
                }

                result = true;

                //処理後はStateをクリアする。
                dialogCommandParam = null;
            }

            return result;
        }

        /// <summary>
        /// CurrentCellを元に操作対象セルを（指定したコマンド情報で）取得する。
        /// </summary>
        /// <param name="commandInfo">コマンドの情報</param>
        /// <returns>対象となるセルの型</returns>
        private CELL_TYPE GetCellType(CommandInfo commandInfo)
        {
            // Also the result for a missing current cell and for a left-line edit at column 0.
            CELL_TYPE cellType = CELL_TYPE.UnknownCell;

            // カレントCELLがない場合に終了。
            if (this.CurrentCell.HasCurrentCell == false)
            {
                return cellType;
            }

            // UDFB駆動ブロック判定用。
            object targetCell = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;

            // For a closed row the grid value does not stand for the block's cell. The cell is
            // therefore fetched from the view model by the block id of the row (minus ROW_OFFSET)
            // and the grid position.
            if (EditorGridModel.IsCloseRow(this.CurrentCell.RowIndex) == true)
            {
                LadderViewModel viewModel = EditorGridModel.GetLadderViewModel(LDEditorGridControlID);

                Mileria.GXW3.Domain.Managed.Lang.Id ladderBlockId = viewModel.GetLadderBlockID(this.CurrentCell.RowIndex - LadderEditorDefine.ROW_OFFSET);
                Mileria.GXW3.Domain.Managed.Grid.GridPos pos = GetGridPos(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, ladderBlockId);

                targetCell = viewModel.GetCell(ladderBlockId, pos);
            }

            this.GetCellRenderer(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);

            // Left-line edits act on the cell to the left of the current one. At column 0 there is
            // no such cell, so the command resolves to UnknownCell and is dropped.
            if (COMMAND_TYPE.EDIT_HLINE_COMMAND_LEFT == commandInfo.CommandType ||
                COMMAND_TYPE.EDIT_LINES_COMMAND_LEFT == commandInfo.CommandType)
            {
                if (0 > this.CurrentCell.ColIndex - 1)
                {
                    return cellType;
                }

                targetCell = this.ActiveGridView.Model[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex - 1].CellValue;
                this.GetCellRenderer(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex - 1);

                // Drawing a line into a disabled blank cell to the left of a function block is
                // routed as a FunctionBlockCell command.
                if (this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue is FunctionBlockViewCell &&
                    targetCell is DisableEditViewCell)
                {
                    // 縦線を空白セルに書こうとしている
                    return CELL_TYPE.FunctionBlockCell;
                }
            }

            // These three command types are distinct, so at most one of the overrides below
            // replaces the target cell chosen above.
            if (COMMAND_TYPE.EDIT_LINE_COMMAND_MOUSE == commandInfo.CommandType)
            {
                targetCell = GetCellValueForEditLineMouse(commandInfo);
            }

            if (COMMAND_TYPE.GET_LINE_CONTACTABLE_COMMAND == commandInfo.CommandType)
            {
                targetCell = GetCellValueForGetLineContactable(commandInfo);
            }

            if (COMMAND_TYPE.DELETE_ELEMENT_COMMAND == commandInfo.CommandType)
            {
                targetCell = GetCellValueForDeleteElement();
            }

            // 受け取ったセル種別を元に処理を実施する
            if (targetCell is ViewCell)
            {
                // Priority of the result: a ViewCell's own type first, then the column-header row,
                // then the row-header column, otherwise UnknownCell.
                ViewCell targetCellModel = targetCell as ViewCell;
                cellType = LadderCellDefine.GetInstance().ToCellTyep(targetCellModel);
            }
            else if (this.CurrentCell.RowIndex == LadderEditorDefine.ROW_HEDDER_CELL)
            {
                // 列選択ヘッダーセル
                cellType = CELL_TYPE.HeaderColCell;
            }
            else if (this.CurrentCell.ColIndex == LadderEditorDefine.COL_HEDDER_CELL)
            {
                // 行選択ヘッダーセル
                cellType = CELL_TYPE.HeaderRowCell;
            }
            else
            {
                // 異常データ
                cellType = CELL_TYPE.UnknownCell;
            }

            return cellType;
        }
        
        /// <summary>
        /// 線をマウスで繋げるのCommandInfo用のセルタイプを取得する
        /// </summary>
        /// <param name="commandInfo"></param>
        /// <returns></returns>
        private object GetCellValueForEditLineMouse(CommandInfo commandInfo)
        {
            // A negative column count means the line runs leftward, so the cell left of the start
            // column is used. For example, ColFrom 5 with ColCount -2 reads column 4; ColCount 0
            // or more reads column 5.
            if (commandInfo.CommandParam is EditLineMouseCommandParam)
            {
                EditLineMouseCommandParam param = commandInfo.CommandParam as EditLineMouseCommandParam;

                if (param.ColCount < 0 )
                {
                    return this.ActiveGridView.Model[param.RowFrom, param.ColFrom - 1].CellValue;
                }
                else
                {
                    return this.ActiveGridView.Model[param.RowFrom, param.ColFrom].CellValue;
                }
            }
            // Any other parameter type for this command is treated as a programming error and
            // thrown.
            throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
        }
        
        /// <summary>
        /// 指定セル以外に接続できるかを取得する
        /// </summary>
        /// <param name="commandInfo"></param>
        /// <returns></returns>
        private object GetCellValueForGetLineContactable(CommandInfo commandInfo)
        {
            // The cell is read from the active view's model at the row and column carried by the
            // parameter, not from the current cell.
            if (commandInfo.CommandParam is GetLineContactableCommandParam)
            {
                GetLineContactableCommandParam param = commandInfo.CommandParam as GetLineContactableCommandParam;
                return this.ActiveGridView.Model[param.Row, param.Col].CellValue;
            }

            // As with mouse line edits, a mismatched parameter type throws a programming error.
            throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
        }

        /// <summary>
        /// 選択範囲のセルを取得する
        /// </summary>
        /// <returns></returns>
        private object GetCellValueForDeleteElement()
        {
            // When the current cell is disabled, the selections are scanned range by range, row by
            // row and column by column. The first editable ViewCell found becomes the target; if
            // none is found, the disabled cell is returned.
            object targetCell = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;

            if (targetCell is DisableEditViewCell)
            {
                foreach (GridRangeInfo range in this.Selections)
                {
                    for (int row = range.Top; row <= range.Bottom; row++)
                    {
                        for (int col = range.Left; col <= range.Right; col++)
                        {
                            if ((this[row, col].CellValue is ViewCell) &&
                                !(this[row, col].CellValue is DisableEditViewCell))
                            {
                                targetCell = this[row, col].CellValue;
                                return targetCell;
                            }
                        }
                    }
                }
            }

            return targetCell;
        }

        /// <summary>
        /// コマンドパラメータを作成する
        /// </summary>
        /// <param name="param"></param>
        private void CreateCommandParam(CommandParamBase param)
        {
            // Delegates to CreateCommandParamSub, which DoCommand runs before issuing each command
            // with a known cell type.
            CreateCommandParamSub(param);
        }
        #endregion
    }
}
