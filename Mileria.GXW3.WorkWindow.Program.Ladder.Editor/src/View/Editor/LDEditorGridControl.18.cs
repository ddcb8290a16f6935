/*
 * Keyboard outline folding, context help, cell-type changes from a combo, zoom-fit, focus handling
 * for split panes, drag-drop checks, IST editor cleanup and CSV/HTML import-export for the ladder
 * grid. Editing actions are wrapped in a CommandInfo and run through DoCommand. Errors from those
 * actions are caught and shown through LDEditorErrorMessage; application errors also carry the
 * owning POU and the function mode. The focus handlers share the IsCurrentGridPane flag across the
 * sibling grids of one splitter. They also rebind the vertical scroll bars when the panes are
 * split left/right without synchronized scrolling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.ImportExport;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// ラダーエディタで使用するグリッドコントロールです。
    /// ラダー本体の描画や、マウス操作を処理します。
    /// </summary>
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        /// <summary>
        /// Opens or closes the outline block that holds the caret, in response to the Add or
        /// Subtract key. Returns false when the caret is not on a PI, fold or step-number cell,
        /// when the upward scan reaches a NONE block, or when the outline is already in the state
        /// the key asks for. Returns true otherwise, including when an error was caught and shown.
        /// </summary>
        internal bool OpenCloseOutline(KeyEventArgs keyEvent) {

            CELL_TYPE cellType = CELL_TYPE.UnknownCell;
            // This read and the ViewCell check sit outside the try block, so the programming-error
            // exception below reaches the caller instead of being shown here.
            object objCell = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;
            if (!(objCell is ViewCell))
            {
                //ここに飛んできたら二重実行（アウトライン折り畳みが除外されていない）！
                LDSystemException exception = new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                throw exception;
            }
            ViewCell viewCell = objCell as ViewCell;
            // The cell type chooses how far left the caret is moved so that it sits on the fold
            // column before the command runs.
            cellType = LadderCellDefine.GetInstance().ToCellTyep(viewCell);


            // Declared before the try block so the finally block can undo the shift. If the
            // default branch returns false, colOffset is still 0 and the restore moves nothing.
            // Example: a step-number cell at column 7 is shifted to column 5, and the finally
            // block puts it back at 7.
            int colOffset = 0;
            try {
                // Repainting is suspended for the caret moves and the command. EndUpdate in the
                // finally block is reached on every return path inside the try.
                this.CurrentCell.Grid.BeginUpdate();

                switch (cellType) {
                    case CELL_TYPE.PICell:
                        //PICellだったら左の位置
                        colOffset = 1;
                        break;
                    case CELL_TYPE.FoldCell:
                        //折り畳みマークCellだったら左の位置
                        colOffset = 0;
                        break;
                    case CELL_TYPE.StepNoCell:
                        //ステップ番号のコロンCellだったら右の位置
                        colOffset = 2;
                        break;
                    default:
                        return false;
                }
                //CurrentCellを移動
                this.CurrentCell.MoveTo(this.CurrentCell.RowIndex, (this.CurrentCell.ColIndex - colOffset));

                //アウトライン開始位置の行取得
                int nOutlineStartRow = 0;
                // Walks upward from the caret row down to row 1; row 0 is never examined. The
                // first outline cell marked CURRENT gives the start row. A NONE cell aborts with
                // false, and other block values are skipped. If nothing matches, the start row
                // stays 0.
                for (int row = this.CurrentCell.RowIndex; row > 0; row--)
                {
                    if (this[row, LadderEditorDefine.COL_OUTLINE_CELL].CellValue is LDOutlineCellData)
                    {
                        LDOutlineCellData cellData = this[row, LadderEditorDefine.COL_OUTLINE_CELL].CellValue as LDOutlineCellData;
                        if (CellBlockData.CURRENT == cellData.CellBlock)
                        {
                            nOutlineStartRow = row;
                            break;
                        }
                        else
                        {
                            if (CellBlockData.NONE == cellData.CellBlock)
                            {
                                return false;
                            }
                        }
                    }
                }


                // The command is built for the block start row; its parameter must be an
                // OutlineOpenCloseCommandParam, and anything else is treated as a programming
                // error.
                CommandInfo commandInfo = CreateOpenCloseOutLine(nOutlineStartRow);
                OutlineOpenCloseCommandParam param = commandInfo.CommandParam as OutlineOpenCloseCommandParam;
                if (null == param) {
                    //ここに飛んできてはいけない！
                    LDSystemException exception = new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                    throw exception;
                }
                else {
                    // Only Add with ShowFlag false, or Subtract with ShowFlag true, goes on to
                    // DoCommand. The other two combinations leave without running the command.
                    if ((param.ShowFlag && Keys.Add == keyEvent.KeyData)
                        || (!param.ShowFlag && Keys.Subtract == keyEvent.KeyData)) {
                        //表示状態が何もしない状態だったので、ここで処理終了
                        return false;
                    }
                }
                // After the command, the caret is placed on the block start row while keeping the
                // shifted column, which the finally block then shifts back.
                DoCommand(commandInfo);

                //指定した折り畳みのトグル位置へ
                this.CurrentCell.MoveTo(nOutlineStartRow, this.CurrentCell.ColIndex);
            }
            catch (System.OutOfMemoryException exception) {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDApplicationException exception) {
                // For application errors, the function mode and the POU that owns this ladder body
                // are looked up so the message can name them. ChangeCurrentCell builds the same
                // context.
                int funcMode = this.EditorGridModel.PlatformAdapter.GetFunctionMode();
                UInt64 pouId = this.EditorGridModel.PlatformAdapter.GetLdBodyElement(this.EditorGridModel.LdBodyId).Parent.Id;
                IPou element = this.EditorGridModel.PlatformAdapter.GetPouElement(pouId);

                LDEditorErrorMessage.ShowErrorMessage(exception, element, funcMode);
            }
            catch (LDSystemException exception) {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            finally {
                //移動させたCurrentCellを元に戻す
                this.CurrentCell.MoveTo(this.CurrentCell.RowIndex, (this.CurrentCell.ColIndex + colOffset));
                // Runs after the column restore, so the caret move back is repainted together with
                // the command's changes.
                this.CurrentCell.Grid.EndUpdate();
            }
            // Reached both after a successful toggle and after an error was caught and shown.
            return true;
        }

        /// <summary>
        /// ヘルプを表示します。
        /// </summary>
        public void OnHelp()
        {
            try
            {
                // With no current cell there is no position to resolve, so no help is opened. The
                // row is converted into a ladder block ID, then into a grid position, and then
                // into the ViewCell whose instruction or device decides the help topic.
                if (null == this.CurrentCellInfo) return;
                //現在カレットを当てている位置を取得
                int row = this.CurrentCellInfo.RowIndex;
                int col = this.CurrentCellInfo.ColIndex;

                //現在位置の本体IDを取得
                Id blockId = this.EditorGridModel.GetLadderViewModel(LDEditorGridControlID).GetLadderBlockID(row - LadderEditorDefine.ROW_OFFSET);
                //現在位置のセルの位置を取得
                GridPos pos = this.GetGridPos(row, col, blockId);
                //現在位置のセルを取得
                ViewCell viewCell = this.EditorGridModel.GetLadderViewModel(this.LDEditorGridControlID).GetCell(blockId, pos);

                //ヘルプ起動に必要な命令名とデバイス名を取得する
                string command = string.Empty; //命令名
                string device = string.Empty; //デバイス名
                bool bFBFun = false;
                // Command and device are filled according to the cell type. An IST cell opens its
                // own editor's help inside this call and leaves both strings empty.
                GetHelpCommandAndDevice(viewCell, out command, out bFBFun, out device);
                //FB関数のヘルプ(ライブラリヘルプ)の起動では、ドキュメントハンドルを取得する
                IElement htmlDocHandle = null;
                if (bFBFun)
                {
                    // Function blocks and functions are looked up by their data name to get the
                    // library element that DispHelpFileAndEManual opens.
                    htmlDocHandle = this.SearchFbFunElement(command);
                }

                // The focus check comes after the lookup, so if focus leaves the grid before this
                // point, no help window or error box appears.
                if (false == this.Focused)
                {
                    //フォーカスを外したらヘルプを表示しない
                    return;
                }

                //ヘルプを起動する
                if (bFBFun)
                {
                    //ライブラリヘルプを起動する（eManualを優先し、なければヘルプファイルを起動する）
                    DispHelpFileAndEManual(htmlDocHandle);
                }
                else
                {
                    string errorHtmlFile;
                    // When OpenHelp fails, the returned error text is shown in an error box only
                    // if it is non-empty; the box title comes from the resource table.
                    if (false == this.EditorGridModel.PlatformAdapter.OpenHelp(command, device, out errorHtmlFile, false))
                    {
                        if (false == string.IsNullOrEmpty(errorHtmlFile))
                        {
                            MessageBox.Show(errorHtmlFile,
                                Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.USED_RESOURCE_ID_000001),
                                MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            catch (System.OutOfMemoryException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDSystemException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
        }

        /// <summary>
        /// ヘルプ起動の命令名とデバイス名を取得する
        /// </summary>
        /// <param name="viewCell">ヘルプ起動命令の処理に使ったセル情報</param>
        /// <param name="command">ヘルプ起動に必要な命令名を取得する</param>
        /// <param name="device">ヘルプ起動に必要なデバイス名を取得する</param>
        private void GetHelpCommandAndDevice(ViewCell viewCell, out string command, out bool bFBFun, out string device)
        {
            // All outputs start empty or false, so a cell type that matches no branch yields empty
            // strings and the non-library help path.
            command = string.Empty;
            bFBFun = false;
            device = string.Empty;

            //LD命令
            if (viewCell is SingleCellElementViewCell)
            {
                SingleCellElementViewCell sng = viewCell as SingleCellElementViewCell;
                // Single-cell element types that are not listed leave the command empty, but the
                // device is still formatted from the cell's device name.
                switch (LadderCellDefine.GetInstance().ToCellTyep(viewCell))
                {
                    case CELL_TYPE.LDCell:
                        command = "LD";
                        break;
                    case CELL_TYPE.LDICell:
                        command = "LDI";
                        break;
                    case CELL_TYPE.LDPCell:
                        command = "LDP";
                        break;
                    case CELL_TYPE.LDPICell:
                        command = "LDPI";
                        break;
                    case CELL_TYPE.LDFCell:
                        command = "LDF";
                        break;
                    case CELL_TYPE.LDFICell:
                        command = "LDFI";
                        break;
                    case CELL_TYPE.CoilCell:
                        command = "OUT";
                        break;
                    case CELL_TYPE.EGPCell:
                        command = "EGP";
                        break;
                    case CELL_TYPE.EGFCell:
                        command = "EGF";
                        break;
                }
                // The device survives only for SM/SD names; every other device name becomes empty
                // here.
                device = this.FormatSpecialDeviceName(sng.DeviceName);
            }
            else if (viewCell is NoArgElementViewCell)
            {
                // MEP and MEF get fixed names; any other no-argument element uses its own Operator
                // text as the command.
                switch (LadderCellDefine.GetInstance().ToCellTyep(viewCell))
                {
                    case CELL_TYPE.MEPCell:
                        command = "MEP";
                        break;
                    case CELL_TYPE.MEFCell:
                        command = "MEF";
                        break;
                    default:
                        NoArgElementViewCell noArg = viewCell as NoArgElementViewCell;
                        command = noArg.Operator;
                        break;
                }
            }
            else if (viewCell is CommandViewCell)
            {
                //Command
                CommandViewCell cmmCell = viewCell as CommandViewCell;
                // Command cells pass their name through EditorCommon.ConvCommandName before it is
                // used as the help key.
                command = EditorCommon.ConvCommandName(cmmCell.CommandName);
            }
            else if (viewCell is FunctionBlockViewCell)
            {
                //FB
                FunctionBlockViewCell fun = viewCell as FunctionBlockViewCell;
                // Function blocks and functions set bFBFun, which sends OnHelp to the library
                // lookup instead of OpenHelp.
                command = fun.DataName;
                bFBFun = true;
            }
            else if (viewCell is FunctionViewCell)
            {
                //Function
                FunctionViewCell fun = viewCell as FunctionViewCell;
                command = fun.DataName;
                bFBFun = true;
            }
            else if (viewCell is ArgumentViewCell)
            {
                //Argument
                ArgumentViewCell arg = viewCell as ArgumentViewCell;
                // Argument and MELSEC-name cells supply only a device; the command stays empty.
                device = FormatSpecialDeviceName(arg.DeviceName);
            }
            else if (viewCell is McNameViewCell)
            {
                //MelsecName
                McNameViewCell melsec = viewCell as McNameViewCell;
                device = this.FormatSpecialDeviceName(melsec.DeviceName);
            }
            else if (viewCell is IstViewCell)
            {
                // The IST editor for this block shows its own help. Because command and device
                // stay empty, OnHelp then calls OpenHelp with empty strings if the grid still has
                // focus.
                UInt64 istBlockId = (viewCell as IstViewCell).IstBlockId;
                //IST命令
                LDIstEditorControl istEditor = this.GetIstEditorControl(istBlockId);
                istEditor.OnHelp();
            }
            else if(viewCell is EndViewCell)
            {
                //END命令
                command = "END";
            }

        }

        /// <summary>デバイス名の特殊処理（.ｂｉｔ指定を削除）
        /// </summary>
        private string FormatSpecialDeviceName(string deviceName)
        {
            //特殊リレー・特殊レジスタの場合に特殊処理
            if (deviceName.Contains("SM") || deviceName.Contains("SD"))
            {
                //'.'を検出したら.を含めてそれ以降を削除
                int indexOfDot = deviceName.IndexOf('.');
                // Only names containing "SM" or "SD" anywhere are kept. Everything from the first
                // dot on is removed. Example: "SD10.3" has the dot at index 4, and Remove(4) gives
                // "SD10". "SM400" has no dot and is returned unchanged. "D100.2" returns an empty
                // string.
                if (-1 == indexOfDot)
                {
                    return deviceName;
                }
                else
                {
                    return deviceName.Remove(indexOfDot);
                }
            }
            return string.Empty;
        }



        /// <summary>
        /// Changes the current cell to the element type chosen in the combo, through
        /// CELL_CHANGE_COMBO_COMMAND. Errors are shown rather than passed on to the caller.
        /// </summary>
        internal void ChangeCurrentCell(LadderEditorDefine.SELECTED_ELEMENT_TYPE type)
        {
            try
            {
                CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.CELL_CHANGE_COMBO_COMMAND, new CellChangeComboParam(type));
                DoCommand(commandInfo);
            }
            catch (System.OutOfMemoryException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDSystemException exception)
            {
                LDEditorErrorMessage.ShowErrorMessage(exception);
            }
            catch (LDApplicationException exception)
            {
                int funcMode = this.EditorGridModel.PlatformAdapter.GetFunctionMode();
                UInt64 pouId = this.EditorGridModel.PlatformAdapter.GetLdBodyElement(this.EditorGridModel.LdBodyId).Parent.Id;
                IPou element = this.EditorGridModel.PlatformAdapter.GetPouElement(pouId);

                LDEditorErrorMessage.ShowErrorMessage(exception, element, funcMode);
            }

        }

        /// <summary>
        /// Cancels one specific selection change: the reason value tested below, a range whose top
        /// and bottom are both 0, and a negative width and height. Every other selection passes
        /// through unchanged.
        /// </summary>
        protected override void OnSelectionChanging(GridSelectionChangingEventArgs e)
        {
            //Issue No.657対応
            //セル以外の文字を範囲選択した時はエラー。Layoutsのフォントサイズを大きくしても発生しない
            if ((GridSelectionReason)3 == e.Reason &&
                0 == e.Range.Bottom && 0 == e.Range.Top &&
                0 > e.Range.Width && 0 > e.Range.Height)
            {
                e.Cancel = true;
            }

            // The base handler is called even after Cancel is set, so base processing and
            // subscribers see the cancelled state.
            base.OnSelectionChanging(e);
        }

        /// <summary>
        /// The control repaints before base resize processing, so the comment and note areas follow
        /// their show/hide setting after a resize.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            //ラダーエディタ上のウィンドウをリサイズした際に表示/非表示設定のコメント/ノート欄の表示が更新されないのを解消する
            this.Refresh();
            base.OnResize(e);
        }

        /// <summary>
        /// エディタ画面上の文字を画面の大きさに合わせて表示します。
        /// </summary>
        public void ZoomFit()
        {
            if ((null != this.EditorGridModel) && (null != this.EditorGridModel.PlatformAdapter))
            {
                // A rate of 0 means either no model or adapter, or a view no wider than the scroll
                // bar. Such a rate is not passed to ZoomFit.
                decimal percent = this.GetZoomFitRate();

                if (0 < percent)
                {
                    this.EditorGridModel.PlatformAdapter.ZoomFit(percent);
                }
            }
        }

        /// <summary>
        /// Returns the ratio of the usable view width to the total width of the grid columns, or 0
        /// without a model and adapter. Example: bounds 1017 with a 17-pixel scroll bar gives 1000,
        /// and total column width 1250 gives 0.8.
        /// </summary>
        internal decimal GetZoomFitRate()
        {
            decimal percent = 0;
            if ((null != this.EditorGridModel) && (null != this.EditorGridModel.PlatformAdapter))
            {
                // The vertical scroll bar width is subtracted so that the fitted columns do not
                // end up under the scroll bar.
                decimal viewWidth = this.Bounds.Width - SystemInformation.VerticalScrollBarWidth;
                decimal gridWidth = this.ColWidths.GetTotal(0, this.ColCount);

                // A control narrower than the scroll bar is clamped to 0, which makes the rate 0.
                if (viewWidth < 0)
                {
                    viewWidth = 0;
                }
                percent = viewWidth / gridWidth;
            }
            return percent;
        }

        /// <summary>
        /// 引き数でもらったイベント引数から固定機能対象かどうかを返します
        /// </summary>
        /// <param name="dragEventArgs"></param>
        /// <returns></returns>
        private bool IsImmobilityDragDrop(DragEventArgs dragEventArgs)
        {
            bool flg = false;
            // The drag data stores a session ID under the type name of EditorControlId. Only drags
            // from this editor's own session are considered.
            string sessionId = dragEventArgs.Data.GetData(EditorControlId.GetType()) as string;

            //固定機能のdropの場合はマウスポインタがskipPointに移動したとみなす
            if (this.IsMySession(sessionId))
            {
                int rowIndex = 0;
                int colIndex = 0;
                // The screen drop point is converted to client coordinates and then to a row and
                // column. These are packed as X = row and Y = column. The check is true only if
                // the value stored under LD_DRAG_START_POINT is a Point with the same row and
                // column, that is, a drop on the start cell.
                this.PointToRowCol(this.PointToClient(new Point(dragEventArgs.X, dragEventArgs.Y)), out rowIndex, out colIndex);
                Point currentPoint = new Point(rowIndex, colIndex);
                object obj = dragEventArgs.Data.GetData(LD_DRAG_START_POINT);
                if (currentPoint.Equals(obj))
                {
                    flg = true;
                }
            }
            return flg;
        }

        /// <summary>
        /// LDIstEditorControlのインスタンスを生成する
        /// 継承により、インスタンスを生成しないようにする場合に使用します。
        /// </summary>
        protected virtual LDIstEditorControl _CreateInstance_LDIstEditorControl()
        {
            // Virtual so that a derived grid can replace or skip creating IST editors.
            return new LDIstEditorControl();
        }

        /// <summary>
        /// DialogControlのインスタンスを生成する
        /// 継承により、インスタンスを生成しないようにする場合に使用します。
        /// </summary>
        internal virtual DialogControl _CreateInstance_DialogControl(DialogContext dialogContext)
        {
            // Virtual for the same reason, so that dialog creation can be replaced in derived
            // grids.
            return new DialogControl(dialogContext);
        }

        /// <summary>
        /// オンライン監視表示値が10進数かどうかを返します。
        /// </summary>
        internal bool IsOnlineMonitorDec()
        {
            bool flg = false;
            // True only when the ladder option for the monitor value display is Dec.
            if (Monitor_Value.Dec == this.EditorGridModel.PlatformAdapter.LadderOptionAccessor.MonValueDispMode)
            {
                flg = true;
            }
            return flg;
        }

        /// <summary>
        /// オンライン監視中かどうかを返します。
        /// </summary>
        internal bool IsMonitoring()
        {
            bool bIsMonitoring = false;
            try
            {
                // Any exception from the adapter is treated as not monitoring.
                bIsMonitoring = this.EditorGridModel.PlatformAdapter.IsMonitoring(this.EditorGridModel.LdBodyId);
            }
            catch
            {
                bIsMonitoring = false;
            }
            return bIsMonitoring;
        }

        /// <summary>
        /// 現在表示中のEditorPaneかどうかを取得・設定します
        /// </summary>
        public bool IsCurrentGridPane
        {
            // Set by the focus handlers of this grid and of its sibling grids in the same
            // splitter.
            get { return m_bIsCurrentGridPane; }
            set { m_bIsCurrentGridPane = value; }
        }


        /// <summary>
        /// 可変ズーム機能が使用できるかどうかを返します
        /// </summary>
        /// <returns></returns>
        public bool CanZoomBack()
        {
            // True only when the ladder body exists and its function mode has the SfcAction or
            // SfcTransition flag set; a missing body gives false.
            ILdBody body = EditorGridModel.PlatformAdapter.GetLdBodyElement(EditorGridModel.LdBodyId);
            if (null != body)
            {
                if (0 != (body.FunctionMode & (FunctionMode.SfcAction | FunctionMode.SfcTransition)))
                {
                    // SFC程式ブロック
                    return true;
                }
                else
                {
                    //SFCではない
                    return false;
                }
            }

            return false;
        }

        #region フォーカスイベント
        /// <summary>
        /// When this grid sits in a splitter inside an LDEditorControl that is split left/right
        /// without synchronized scrolling, this pane and its opposite pane take their vertical
        /// scroll bars from the splitter. In every splitter case, the current-pane mark moves to
        /// this grid alone.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            if (this.Parent is LDEditorSplitterControl)
            {
                LDEditorSplitterControl splitpaneControl = this.Parent as LDEditorSplitterControl;
                if (splitpaneControl.Parent is LDEditorControl)
                {
                    LDEditorControl editorControl = splitpaneControl.Parent as LDEditorControl;
                    //左右分割かつ左右スクロール同期が無しの場合、フォーカスのあるペインのVスクロールバーを制御
                    if (editorControl.IsLeftRightSplit() && !editorControl.IsLeftRightSynchronized)
                    {
                        //このエディタグリッドのスクロールバーを制御する
                        this.VScrollBar.InnerScrollBar = splitpaneControl.GetVScrollBar(this);

                        //分割ペインのもう片方も合わせて可変設定を変更
                        int nested = 0;
                        int paneIndex = 0;
                        splitpaneControl.FindPane(this, out nested, out paneIndex);
                        // 1 - nested selects the other side of the split: 0 gives 1 and 1 gives 0.
                        // paneIndex keeps the same row or column.
                        Control anotherPane = splitpaneControl.GetPaneInternal(1 - nested, paneIndex);
                        if (null != anotherPane && anotherPane is LDEditorGridControl)
                        {
                            LDEditorGridControl gridPane = anotherPane as LDEditorGridControl;
                            gridPane.VScrollBar.InnerScrollBar = splitpaneControl.GetVScrollBar(gridPane);
                        }
                    }
                }
                //現在カレントのグリッドに括弧を付ける
                foreach(Control ctrl in splitpaneControl.Controls) {
                    // All sibling grids are cleared first, so exactly this grid is marked current
                    // afterwards.
                    if (ctrl is LDEditorGridControl) {
                        (ctrl as LDEditorGridControl).IsCurrentGridPane = false;
                    }
                }
                this.IsCurrentGridPane = true;
            }
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Undoes the scroll-bar binding from OnGotFocus for both panes. The current-pane mark is
        /// cleared only when another grid is also marked. When focus leaves the editor entirely,
        /// the last focused pane therefore keeps its mark.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if (this.Parent is LDEditorSplitterControl)
            {
                LDEditorSplitterControl splitpaneControl = this.Parent as LDEditorSplitterControl;
                if (splitpaneControl.Parent is LDEditorControl)
                {
                    LDEditorControl editorControl = splitpaneControl.Parent as LDEditorControl;
                    //左右分割かつ左右スクロール同期が無しの場合、フォーカスのあるペインのVスクロールバーを制御
                    if (editorControl.IsLeftRightSplit() && !editorControl.IsLeftRightSynchronized)
                    {
                        //このエディタグリッドのスクロールバーを制御する
                        this.VScrollBar.InnerScrollBar = null;

                        //分割ペインのもう片方も合わせて可変設定を変更
                        int nested = 0;
                        int paneIndex = 0;
                        splitpaneControl.FindPane(this, out nested, out paneIndex);
                        Control anotherPane = splitpaneControl.GetPaneInternal(1 - nested, paneIndex);
                        if (null != anotherPane && anotherPane is LDEditorGridControl)
                        {
                            (anotherPane as LDEditorGridControl).VScrollBar.InnerScrollBar = null;
                        }
                    }
                }
                //カレント状態のペインの数を数える
                int countActivePane = 0;
                // Counts the sibling grids still marked current, including this one.
                foreach (Control ctrl in splitpaneControl.Controls)
                {
                    if (ctrl is LDEditorGridControl && (ctrl as LDEditorGridControl).IsCurrentGridPane) {
                        countActivePane++;
                    }
                }
                if (countActivePane > 1)
                { 
                    //現在カレントのグリッドから括弧を外す
                    this.IsCurrentGridPane = false;
                }
            }
            base.OnLostFocus(e);
        }
        #endregion


        /// <summary>
        /// Returns the Y position to use for a cell. For a hidden cell, it steps right past every
        /// hidden cell and takes the Y of the first visible one. Example: columns 4 and 5 hidden,
        /// column 6 visible, a start at 4 gives 6. If hidden cells run to the end, the column used
        /// equals ColCount. For a cell that is not hidden, PosY is returned as passed.
        /// </summary>
        private int GetFBFunPosY(int Row, int Col, int PosY)
        {
            //現在位置がHiddenViewCellだったら、そのセルの左にあるHiddenViewCellではないセルを取得して、Y位置を取得する
            //一マスずつ右へ進み、HiddenViewCellじゃないセルがみつかったらそのセルを取得
            //編集するセルが何かのSTで整数型の引数（例：_WORD）があって、引数がモニタ値0で非表示設定だった場合、このパスを通る
            if (this[Row, Col].CellValue is HiddenViewCell)
            {
                int tempPosX = Col;
                do
                {
                    tempPosX++;
                } while (this.ColCount > tempPosX && (this[Row, tempPosX].CellValue is HiddenViewCell));

                //Y位置を取得
                PosY = this.CurrentCell.Renderer.GetCellBoundsCore(Row, tempPosX).Y;
            }
            return PosY;
        }
        
        internal bool IsSFC()
        {
            // Recognizes two function-mode codes. GetDropTargetMap uses the same two codes to
            // choose the action and transition clipboard type names.
            int funcMode = this.EditorGridModel.PlatformAdapter.GetFunctionMode();
            if (384 == funcMode || 640 == funcMode)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// マウスが置かれている列を返します
        /// </summary>
        internal int MouseHoverCol { get { return m_mouseHoverCol; } }

        /// <summary>
        /// Companion to MouseHoverCol; it returns the row stored in m_mouseHoverRow.
        /// </summary>
        internal int MouseHoverRow { get { return m_mouseHoverRow; } }

        internal DateTime ScrollTime { get; set; }

        /// <summary>
        /// Dropできる機能(<=>HostModelListener.cs内のdragLId)のメンバ情報生成
        /// </summary>
        /// <returns></returns>
        private Lazy<Dictionary<string, List<UInt64>>> GetDropTargetMap()
        {
            // The map is built on the first call and cached in m_dropTargetMap. The LD type name
            // is fixed by the function mode at that moment, and later calls reuse it.
            if (m_dropTargetMap == null)
            {
                string ldDataTypeName = Mileria.GXW3.Utility.Managed.ClipboardFormat.DataTypeName.Ld;
                int modeID = this.EditorGridModel.PlatformAdapter.GetFunctionMode();
                if (384 == modeID)
                {
                    ldDataTypeName = Mileria.GXW3.Utility.Managed.ClipboardFormat.DataTypeName.Ld_Action;
                }
                else if (640 == modeID)
                {
                    ldDataTypeName = Mileria.GXW3.Utility.Managed.ClipboardFormat.DataTypeName.Ld_Transision;
                }
                // Each clipboard data type name maps to the source type IDs whose drops are
                // accepted. LD data is accepted only from parts selection. Base data is accepted
                // from navigation, labels, ST and device comments.
                m_dropTargetMap = new Lazy<Dictionary<string, List<UInt64>>>(() => new Dictionary<string, List<UInt64>>() {
                    {ldDataTypeName , new List<UInt64>() { (UInt64)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow.Types.PartsSelection}}//パーツ選択
                    , { Mileria.GXW3.Utility.Managed.ClipboardFormat.DataTypeName.Base ,
                        new List<UInt64>() { (UInt64)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow.Types.Navigation//ナビゲーションビュー
                                            ,(UInt64)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LabelBase//ラベル
                                            ,(UInt64)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody//ST
                                            ,(UInt64)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceComment//デバイスコメント
                    }}
                });
            }
            return m_dropTargetMap;
        }

        public bool FinalizeEdiotor()
        {
            // The finish flag is set before the recycled IST editors are disposed from last to
            // first. The list is then cleared and set to null, so no code may use the recycle list
            // after this call. Always returns true.
            this.m_bEditorFinish = true;
            for (int i = m_RecycleIstList.Count - 1; i >= 0; i--)
            {
                m_RecycleIstList[i].Dispose();
                m_RecycleIstList[i] = null;
            }
            m_RecycleIstList.Clear();
            m_RecycleIstList = null;

            return true;
        }

        public void ClearIstFocus()
        {
            try
            {
                // Sends lost-focus handling to each IST editor still being edited, then empties
                // the list. Any exception is swallowed; if one is raised during the loop, the list
                // is not cleared.
                if (0 < m_IstEditingList.Count)
                {
                    foreach (UInt64 pId in m_IstEditingList)
                    {
                        LDIstEditorControl istEdit = this.GetIstEditorControl(pId);
                        if (null != istEdit)
                        {
                            this.istEditor_LostFocus(istEdit);
                        }
                    }
                    m_IstEditingList.Clear();
                }
            }
            catch { }
        }

        public bool GetClosedRow(int rowIndex)
        {
            // Delegates to the grid model, which decides whether the row is inside a closed
            // outline.
            return EditorGridModel.IsCloseRow(rowIndex);
        }

        public bool IsCurrentPane()
        {
            // Reports the same flag as IsCurrentGridPane.
            return IsCurrentGridPane;
        }

        public Domain.Managed.Lang.Id GetControlId()
        {
            return LDEditorGridControlID;
        }

        /// <summary>
        /// PRG POUかどうかを取得
        /// </summary>
        internal bool IsPrgPou()
        {
            // Asks the adapter whether the POU that owns this ladder body is a PRG.
            return EditorGridModel.PlatformAdapter.IsPrgPou(EditorGridModel.LdBodyId);
        }

        /// <summary>
        /// インポート処理です。
        /// </summary>
        public void OnFileImport()
        {
            string szFilePath = string.Empty;

            // Import runs only if the pre-check passes and a file was picked; cancelling the
            // dialog does nothing.
            if ( ! PreCheckImport()) return;

            if ( ! OpenCsvFile(out szFilePath)) return;   //CASEと同じように、ユーザーがオープンを取り消した時に何も処理しないように修正。

            CommandInfo command = null;
            // The chosen path goes to IMPORT_COMMAND through DoCommand; any exception is not
            // caught here.
            command = new CommandInfo(COMMAND_TYPE.IMPORT_COMMAND,
                new ImportExportCommandParam(szFilePath));

            DoCommand(command);
        }
        
        public LadderEditorDefine.ProcessResult CsvExport(string szFullPath, bool bAllFormatExport, bool bMultiProgram, ref GXWorks3StandardProgressAdapter progressDialog, string szDialogDispString, string szTargetFileName)
        {
            // A new exporter is bound to this ladder body, the adapter and the target path on each
            // call. The file name shown in the progress dialog is built from the target name plus
            // the CSV extension constant.
            CSVFileExport exportController = new CSVFileExport(EditorGridModel.LdBodyId, EditorGridModel.PlatformAdapter, szFullPath);
            return exportController.Export(bAllFormatExport, bMultiProgram, ref progressDialog, szDialogDispString, CreateDialogDisplayFileName(szTargetFileName + CSV));
        }

        /// <summary>
        /// CSV読み込み
        /// </summary>
        private bool OpenCsvFile(out string szFullPath)
        {
            szFullPath = string.Empty;
            try
            {
                // The dialog is disposed by using; its title and filter come from the resource
                // table. Any exception is swallowed and reported as false, the same result as
                // Cancel.
                using (OpenFileDialog openFile = new OpenFileDialog())
                {

                    openFile.Title = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TABCOLOR_GRIDCONTROL_000014);
                    openFile.Filter = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.TABCOLOR_GRIDCONTROL_000009);
                    if (System.Windows.Forms.DialogResult.OK == openFile.ShowDialog())
                    {
                        szFullPath = openFile.FileName;
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }


        public void HtmlExport(bool hiddenMode)
        {
            // A fresh HTML exporter receives this grid's model and the grid itself; hiddenMode is
            // passed through unchanged.
            Editor.Html.LDEditorControlExportHtml export = new Html.LDEditorControlExportHtml();
            export.ExportHtml(this.EditorGridModel, this, hiddenMode);
        }
    }

}
