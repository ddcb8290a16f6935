/*
 * Handles the ladder editor control's requests that act on the current cursor cell. Most of them
 * work only when the splitter's active pane is an LDEditorGridControl. Label-comment display, SFC
 * checks, ruled-line color and circuit rollback go to that pane. Capability checks go through
 * m_editorGridmodel.PlatformAdapter. For conditional device tests,
 * GetInitValCondDeviceTestRegister reads the cell under the cursor and builds register data. It
 * gets the step number, the candidate label and device names, the data type and the operation
 * timing. The open, update and confirm methods then pass that data to the controller returned by
 * InitializeCondDevControl. The same controller also opens the scan time measurement dialog.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Project.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.ServiceBus.Managed;


using Mileria.GXW3.Controller.Library.Managed.LibraryController;

using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Exception.Managed;

using Mileria.GXW3.Resource.StringTable.Managed;
using LadderViewCell = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;

#endregion


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// ラダー描画及び編集処理を行うコントロールクラスです。
    /// </summary>
    public partial class LDEditorControl : UserControl, ICommandTarget
    {
        /// <summary>
        /// ラベルコメント表示を切り替える処理です。
        /// </summary>
        /// <param name="show">表示する場合はtrue</param>
        private void ShowLabelCommentWindow(bool show)
        {
            // Only grid panes can run the label-comment command. When another kind of pane is
            // active, the request is dropped without any feedback.
            if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
            {
                return;
            }
            LDEditorGridControl editorGrid = this.m_splitterControl.ActivePane as LDEditorGridControl;
            // The show flag travels inside ShowLabelCommentCommandParam and is run through the
            // grid's own DoCommand. Only the active split pane switches its label comments; other
            // panes keep their current state.
            CommandInfo commandInfo = new CommandInfo(COMMAND_TYPE.LABELCOMMENT_SHOW_COMMAND, new ShowLabelCommentCommandParam(show));
            editorGrid.DoCommand(commandInfo);
        }

        /// <summary>
        /// 回路ブロック監視状態設定コールバック
        /// </summary>
        /// <param name="callBack">回路ブロック監視状態設定コールバック</param>
        /// <returns>監視状態設定コールバック</returns>
        virtual protected ulong _SetMonitorStatusCallBack(CallBack callBack)
        {
            // Passes the callback straight to the platform adapter and returns the adapter's ulong
            // result unchanged.
            return this.m_editorGridmodel.PlatformAdapter.SetMonitorStatusCallBack(callBack);
        }

        /// <summary>
        /// ラダーの編集画面の読み取り専用モードを取得する処理です。
        /// </summary>
        /// <returns>ラダーの編集画面が読み取りの場合はtrue、
        /// 書き込み可能の場合はfalse。</returns>
        public bool IsReadOnly()
        {
            bool bMode = false;

            // Read-only is decided only by whether Write_Mode_Index equals Read_Mode_Index. Any
            // other value of Write_Mode_Index gives false, so the editor counts as writable.
            if (Write_Mode_Index == Read_Mode_Index)
            {
                bMode = true;
            }
            return bMode;
        }
        /// <summary>
        /// プラス命令をサポートするCPUかどうかを返します。
        /// </summary>
        /// <returns>サポートする場合はtrue、
        /// サポートしない場合はfalse</returns>
        public bool IsEnablePluseFail()
        {
            // Passes the query straight to the platform adapter; the editor itself keeps no record
            // of CPU support.
            return this.m_editorGridmodel.PlatformAdapter.IsSupportPlusCommandCPU();
        }

        /// <summary>
        /// SFCの回路かどうかを取得する処理です。
        /// </summary>
        /// <returns>SFCの場合はtrue、
        /// SFC以外はfalse。</returns>
        public bool IsSFC()
        {
            // When the active pane is not an editor grid, the answer is false instead of asking
            // another pane.
            if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
            {
                return false;
            }

            // The SFC answer comes from the active grid alone, so it can change when the user
            // switches to another split pane.
            return (this.m_splitterControl.ActivePane as LDEditorGridControl).IsSFC();
        }

        /// <summary>
        /// 補助線色を変更する処理です。
        /// </summary>
        public void UpDateRuledLineColor()
        {
            // Without an active editor grid nothing is recolored; no other pane is updated here.
            if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
            {
                return;
            }
            LDEditorGridControl editorGrid = this.m_splitterControl.ActivePane as LDEditorGridControl;
            // The right and bottom borders both take RuledLineColor from the model's FontColor.
            // That color must already be updated in the model before this call, and only the
            // active pane's table style changes.
            editorGrid.TableStyle.Borders.Right = new GridBorder(GridBorderStyle.Solid, this.m_editorGridmodel.FontColor.RuledLineColor);
            editorGrid.TableStyle.Borders.Bottom = new GridBorder(GridBorderStyle.Solid, this.m_editorGridmodel.FontColor.RuledLineColor);
        }

        /// <summary>
        /// 作業データ表示フラグを取得する処理です。
        /// </summary>
        /// <returns>true:作業データ表示、false:コメント表示</returns>
        public bool IsDisplayGridVisible()
        {
            // Reads the option flag straight from the model; the editor keeps no copy of it.
            return this.m_editorGridmodel.Option.IsDisplayGrid;
        }

        /// <summary>
        /// ラダーの回路表示を元に戻す処理です。
        /// </summary>
        /// <returns>ラダーの回路表示を元に戻すことができた場合はtrue、
        /// 確認でキャンセルされた場合、またはアクティブペインがエディタグリッドでない場合はfalse。</returns>
        public bool RollbackEditingCircuit()
        {
            // When nothing can be undone, the dialog and the command are skipped and the method
            // still returns true. So true also covers the case where nothing needed rolling back.
            if (IsUndoable()) //IsUndo可能かどうかを判定します。
            {
                DialogResult dlgRet = DialogResult.No;
                string caption = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_Common_Information);
                // The warning box makes Button2 (No) the default, so pressing Enter declines the
                // rollback.
                dlgRet = MessageBox.Show(string.Format(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.STRID_ConfirmationRollback)),
                                            caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                
                // Any answer other than Yes returns false before the rollback command runs, so the
                // circuit stays as it is.
                if(DialogResult.Yes != dlgRet)
                {
                    return false;
                }

                // The rollback runs before the pane check. If the active pane is not a grid, the
                // rollback has still happened, but false is returned and no refresh is done.
                DoCommand(COMMAND_TYPE.ROLLBACK_EDITING_CIRCUIT);
                if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
                {
                    return false;
                }
                LDEditorGridControl editorGrid = this.m_splitterControl.ActivePane as LDEditorGridControl;
                // The grid is redrawn first, then ReviseActiveCell is called on the same grid, so
                // the cursor is adjusted against the rolled-back content.
                editorGrid.Refresh();

                ReviseActiveCell(editorGrid);
            }
            return true;
        }

        #region 条件付きデバイステスト

        /// <summary>
        /// 条件付きデバイステスト可能な機種かを判定する処理です。
        /// </summary>
        /// <returns>条件付きデバイステスト可能な機種の場合はtrue、
        /// 条件付きデバイステスト不可能な機種はfalse。</returns>
        public bool IsCondDeviceTestEnabledProject()
        {
            // Each conditional-device-test method calls InitializeCondDevControl again rather than
            // keeping the controller in a field.
            return this.m_editorGridmodel.PlatformAdapter.InitializeCondDevControl().IsEnabledProjectForCondDeviceTest();
        }
        /// <summary>
        /// 条件付きデバイステスト登録ダイアログをモードレスで開く処理です。
        /// </summary>
        public void OpenCondDeviceTestRegister()
        {
            // The as cast gives null for any pane that is not a grid. In that case the dialog is
            // opened with freshly constructed register data and isEditing set to false.
            LDEditorGridControl editorGrid = this.m_splitterControl.ActivePane as LDEditorGridControl;
            ST_COND_DEVICE_TEST_REGISTER_DATA_MNG ctStCondDevTReg = new ST_COND_DEVICE_TEST_REGISTER_DATA_MNG();
            Boolean isEditing = false;

            if (editorGrid != null)
            {
                LadderViewModel viewModel = m_editorGridmodel.GetLadderViewModel(editorGrid.LDEditorGridControlID);
                // The cell under the grid cursor is read as a ViewCell. The builder below decides
                // by the cell's runtime type which fields it fills.
                LadderViewCell.ViewCell viewCell = editorGrid[editorGrid.CurrentCell.RowIndex, editorGrid.CurrentCell.ColIndex].CellValue as LadderViewCell.ViewCell;
                // isEditing receives the builder's bParam. It stays true unless an exception was
                // caught while the data was being built.
                ctStCondDevTReg = GetInitValCondDeviceTestRegister(viewModel, editorGrid, viewCell, out isEditing);
            }

            // The dialog opens whether or not a grid was active. Without one, it gets the default
            // data built above.
            this.m_editorGridmodel.PlatformAdapter.InitializeCondDevControl().OpenCondDeviceTestRegister(isEditing, ctStCondDevTReg);
        }

        /// <summary>
        /// 条件付きデバイステスト登録ダイアログを更新する処理です。
        /// </summary>
        public void UpdateCondDeviceTestRegister()
        {
            // The controller is fetched first so it can be asked whether the register dialog is
            // open before any cell data is built.
            ICondDeviceTestController condDevTController = this.m_editorGridmodel.PlatformAdapter.InitializeCondDevControl();
            
            //条件付デバイステスト登録ダイアログが開いてない場合は、無効化する処理です。
            if (!condDevTController.IsCondDeviceTestRegisterDisp())
            {
                return;
            }

            Boolean isEditing = false;
            LDEditorGridControl editorGrid = this.m_splitterControl.ActivePane as LDEditorGridControl;
            ST_COND_DEVICE_TEST_REGISTER_DATA_MNG ctStCondDevTReg = new ST_COND_DEVICE_TEST_REGISTER_DATA_MNG();
            // The label starts empty, so the early return below also covers the case where no
            // editor grid is active.
            ctStCondDevTReg.strCurrentLabelDevice = string.Empty;
            if (editorGrid != null)
            {
                LadderViewModel viewModel = m_editorGridmodel.GetLadderViewModel(editorGrid.LDEditorGridControlID);
                LadderViewCell.ViewCell viewCell = editorGrid[editorGrid.CurrentCell.RowIndex, editorGrid.CurrentCell.ColIndex].CellValue as LadderViewCell.ViewCell;
                // The builder's result replaces the whole structure. If the builder never sets a
                // label, the check below sees null or empty.
                ctStCondDevTReg = GetInitValCondDeviceTestRegister(viewModel, editorGrid, viewCell, out isEditing);
            }
            
            // When no label was found for the cursor cell, the open dialog is not updated and
            // keeps its previous content.
            if(string.Empty == ctStCondDevTReg.strCurrentLabelDevice  || ctStCondDevTReg.strCurrentLabelDevice == null )
            {
                return;
            }

            // Only reached with a non-empty current label.
            condDevTController.UpdateCondDeviceTestRegister(ctStCondDevTReg);
        }

        /// <summary>
        /// 条件付きデバイステスト登録状態通知ダイアログをモードレスで開く処理です。
        /// </summary>
        public void OpenCondDeviceTestConfirm()
        {
            // These defaults are what the confirm dialog gets when any of the nested conditions
            // below fails.
            Boolean isEditing = false;
            ST_COND_DEVICE_TEST_CONFIRM_DATA_MNG ctStCondDevTConf = new ST_COND_DEVICE_TEST_CONFIRM_DATA_MNG();
            ST_COND_DEVICE_TEST_REGISTER_DATA_MNG ctStCondDevTReg = new ST_COND_DEVICE_TEST_REGISTER_DATA_MNG();

            // Confirm data is filled only while monitoring and when the function mode is neither
            // 384 nor 640. The body's parent POU must also not be an FB or a function. Otherwise
            // the dialog opens with empty data.
            if (this.IsMonitoring())
            {
                int execKind = this.m_editorGridmodel.PlatformAdapter.GetFunctionMode();
                // These are the same two mode values for which the builder clears the POU name and
                // step number.
                if((384 != execKind) &&
                   (640 != execKind))
                {

                    // The parent of the LD body element gives the POU id, and that POU's type
                    // decides whether confirm data is gathered.
                    UInt64 parentPouId = this.m_editorGridmodel.PlatformAdapter.GetLdBodyElement(this.m_editorGridmodel.LdBodyId).Parent.Id;
                    IPou parentPouEntity = this.m_editorGridmodel.PlatformAdapter.GetPouElement(parentPouId);
                    if (!(parentPouEntity is IFbPou) && !(parentPouEntity is IFunPou))
                    {
                        // When the active pane is not a grid, editorGrid is null and the dialog
                        // still opens with the default confirm data.
                        LDEditorGridControl editorGrid = this.m_splitterControl.ActivePane as LDEditorGridControl;
                        if (editorGrid != null)
                        {
                            LadderViewModel viewModel = m_editorGridmodel.GetLadderViewModel(editorGrid.LDEditorGridControlID);
                            LadderViewCell.ViewCell viewCell = editorGrid[editorGrid.CurrentCell.RowIndex, editorGrid.CurrentCell.ColIndex].CellValue as LadderViewCell.ViewCell;
                            GridPos currentGridPos;
                            GridPos pos;

                            // 引数を選択している際のアローカーソル時に相対行を使わないとオフセットがおかしくなるが、現状取れないので、相対行を使って条件付きデバイステストのToolTip情報を修正する
                            int dispRowCell = editorGrid.CurrentCell.RowIndex;
                            // The cursor column is kept in a separate variable so it can be
                            // shifted for argument cells without touching the grid's current cell.
                            int dispColCell = editorGrid.CurrentCell.ColIndex;
                            if (viewCell is ArgumentViewCell)
                            {
                                ArgumentViewCell arg = viewCell as ArgumentViewCell;
                                // On an argument cell the column is moved back by ArgNumber to
                                // reach the command cell. For example, the cursor at column 12 on
                                // argument 3 gives column 9. The row is not adjusted.
                                dispColCell = dispColCell - arg.ArgNumber;
                            }

                            // The parent POU name is one of the three keys used in the
                            // registration lookup below.
                            string callLibName = this.m_editorGridmodel.PlatformAdapter.GetParentPouName(viewModel.LadderModel.LDBody.Id);
                            // ROW_OFFSET is subtracted to turn the grid row into a view-model row.
                            // A null block id means the row has no ladder block, and the confirm
                            // data stays empty.
                            Id blockId = viewModel.GetLadderBlockID(editorGrid.CurrentCell.RowIndex - LadderEditorDefine.ROW_OFFSET);
                            currentGridPos = null;
                            pos = null;
                            if (null != blockId)
                            {
                                // The grid position uses the shifted column but the original
                                // cursor row.
                                currentGridPos = editorGrid.GetGridPos(dispRowCell, dispColCell, blockId);
                                // This lookup uses ConvertToNormalModelPos. The step-number lookup
                                // inside GetInitValCondDeviceTestRegister uses ConvertToModelPos
                                // instead.
                                pos = viewModel.ConvertToNormalModelPos(blockId, currentGridPos);
                                // Confirm data is copied only when the cell is registered under
                                // this block, position and parent POU name.
                                if (this.m_editorGridmodel.PlatformAdapter.IsCondDeviceTestRegisteredCell(blockId, pos, callLibName))
                                {
                                    // The builder is given the real cursor cell, not the shifted
                                    // column. Only the POU name, current label and step number are
                                    // copied into the confirm data.
                                    ctStCondDevTReg = GetInitValCondDeviceTestRegister(viewModel, editorGrid, viewCell, out isEditing);
                                    ctStCondDevTConf.strPouName = ctStCondDevTReg.strPouName;
                                    ctStCondDevTConf.strCurrentLabelDevice = ctStCondDevTReg.strCurrentLabelDevice;
                                    ctStCondDevTConf.iStepNo = ctStCondDevTReg.iStepNo;
                                    // ucInitFunc is set to 0x01 only in this registered case and
                                    // is otherwise left at the structure's default.
                                    ctStCondDevTConf.ucInitFunc = (byte)0x01;
                                }
                            }
                        }
                    }
                }
            }
            // The confirm dialog always opens, with filled or default data. isEditing is true only
            // when the builder ran without an exception.
            this.m_editorGridmodel.PlatformAdapter.InitializeCondDevControl().OpenCondDeviceTestConfirm(isEditing, ctStCondDevTConf);
        }

        /// <summary>
        /// カーソル行のラベルを条件付きデバイステスト設定を構築する
        /// </summary>
        /// <param name="viewModel">ビューモデル</param>
        /// <param name="editorGrid">エディタ―グリッドコントロール</param>
        /// <param name="cell">ビューセル情報</param>
        /// <param name="bParam">構築結果</param>
        /// <returns>条件付きデバイステスト設定</returns>
        private ST_COND_DEVICE_TEST_REGISTER_DATA_MNG GetInitValCondDeviceTestRegister(LadderViewModel viewModel, LDEditorGridControl editorGrid, LadderViewCell.ViewCell cell, out bool bParam)
        {
            // The data type and operation timing start at 0, and bParam starts true. Any branch
            // that sets nothing leaves these defaults in place.
            ST_COND_DEVICE_TEST_REGISTER_DATA_MNG ctStCondDevTReg = new ST_COND_DEVICE_TEST_REGISTER_DATA_MNG();
            ctStCondDevTReg.iDataType = 0;
            ctStCondDevTReg.iOperationTiming = 0;
            // bParam becomes false only in the catch block at the end.
            bParam = true;

            try
            {
                String strCommandName = string.Empty;
                    
                //プログラム名取得
                string progName = this.m_editorGridmodel.PlatformAdapter.GetProgramNameByBodyId(viewModel.LadderModel.LDBody.Id);
                // The POU name may be cleared further down for test modes, FB/function POUs or an
                // empty program name.
                ctStCondDevTReg.strPouName = this.m_editorGridmodel.PlatformAdapter.GetParentPouName(viewModel.LadderModel.LDBody.Id);
                UInt64 parentPouId = this.m_editorGridmodel.PlatformAdapter.GetParentPouId(viewModel.LadderModel.LDBody.Id);

                // The same grid-to-model row conversion as elsewhere. When langId is null, pos
                // stays null and no step number is computed.
                Id langId = viewModel.GetLadderBlockID(editorGrid.CurrentCell.RowIndex - LadderEditorDefine.ROW_OFFSET);
                GridPos pos = null;
                if (null != langId)
                {
                    pos = editorGrid.GetGridPos(editorGrid.CurrentCell.RowIndex, editorGrid.CurrentCell.ColIndex, langId);
                    GridPos modelPos = viewModel.ConvertToModelPos(langId, pos);
                    // The step number is worked out from the parent POU, the block and the model
                    // position. It may be replaced with -1 by the checks that follow.
                    ctStCondDevTReg.iStepNo = this.m_editorGridmodel.PlatformAdapter.GetMilStepNo(parentPouId, langId, viewModel.LadderModel.GetLadderBlock(langId), modelPos);
                }

                // 状態の情報取得
                int mode = m_editorGridmodel.PlatformAdapter.GetFunctionMode();

                // パス作成用のID（プログラムorプログラムフォルダ）を取得する
                UInt64 pouBodyId = this.m_editorGridmodel.PlatformAdapter.GetLdBodyElement(this.m_editorGridmodel.LdBodyId).Parent.Id;
                IPou pou = m_editorGridmodel.PlatformAdapter.GetPouElement(pouBodyId);
                IProgramFile programFile = null;
                // The POU's parent is either the program file itself or a user folder inside it.
                // programFile stays null when neither applies.
                if (pou.Parent is IProgramFile)
                {
                    programFile = pou.Parent as IProgramFile;
                }
                else if (pou.Parent is IPrgUserFolder)
                {
                    IPrgUserFolder userFolder = pou.Parent as IPrgUserFolder;
                    // Climbs through nested user folders until it reaches the outermost one, whose
                    // parent is checked for the program file.
                    while (userFolder.Parent is IPrgUserFolder)
                    {
                        userFolder = userFolder.Parent as IPrgUserFolder;
                    }
                    if (userFolder.Parent is IProgramFile)
                    {
                        programFile = userFolder.Parent as IProgramFile;
                    }
                }

                // Only the first matching branch of this chain runs. Each branch sets iStepNo to
                // -1, but only this one also clears strPouName. For example, an empty progName
                // clears the POU name and the step number even when everything is compiled.
                if (384 == mode || 640 == mode ||
                    pou is IFbPou || pou is IFunPou ||
                    progName == string.Empty)
                {//命令試験,条件試験,FBDEF,FUNDEF
                    //プログラム名を空文字にして登録ダイアログに渡すことでラベル名、回路番号入力可能にする
                    ctStCondDevTReg.strPouName = string.Empty;
                    ctStCondDevTReg.iStepNo = -1;
                }
                else
                if (!pou.CompiledFlag || !programFile.CompiledFlag)
                {//プログラムのコンパイルを行っていない
                    ctStCondDevTReg.iStepNo = -1;
                }
                else
                if (cell is FunctionBlockViewCell ||
                    cell is FunctionViewCell ||
                    cell is IstViewCell)
                {//回路のコンパイルエラーであるFBCALL、FUNCTIONカーソル時
                    ctStCondDevTReg.iStepNo = -1;
                }

                // Element cells give the command name used for timing, and their arguments supply
                // the label candidates.
                if (cell is ElementViewCell)
                {
                    ElementViewCell elementCell = cell as ElementViewCell;
                    // For an operator with no arguments, the step is set to -1. The argument block
                    // below is skipped, so strLabelDeviceList and strCurrentLabelDevice are not
                    // assigned.
                    if (elementCell.Element.Operator.ArgNum == 0)
                    {//引数なしの演算子はラベル設定不可能
                        ctStCondDevTReg.iStepNo = -1;
                    }
                    // strCommandName is set only here. For every other cell kind it stays empty
                    // when checked against the timing lists.
                    strCommandName = EditorCommon.ConvCommandName(this.m_editorGridmodel.PlatformAdapter.OperatorToUserString(elementCell.Element.Operator));

                    if (0 < elementCell.Element.Operator.ArgNum)
                    {
                        List<String> labelDeviceList = new List<String>();
                        String labelDevice = string.Empty;
                        //レングス引数、インデックス引数はラベル入力不可能
                        if (cell is SingleCellElementViewCell)
                        {
                            // An exception thrown while reading this argument is handled by the
                            // catch at the end of the method. It sets bParam to false and clears
                            // the label.
                            Variable Variable = (elementCell.Element.Args[0] as Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg).Variable;

                            //デバイスラベル・システムラベルの場合は、編集不可能
                            string DeiveLabel = this.m_editorGridmodel.PlatformAdapter.GetDeviceLabelName(cell, Variable);
                            // A device or block variable is taken only when
                            // CheckDeviceTypeForCondDeviceTest returns true and also sets bInvalid
                            // to true. bInvalid being true is what lets the label in.
                            if (Variable is Device || Variable is BlockVariable)
                            {
                                //デバイスの場合、該当機種のサポートレベルに応じてデバイスのON/OFFを判定
                                ICondDeviceTestController condDevTController = this.m_editorGridmodel.PlatformAdapter.InitializeCondDevControl();
                                bool bInvalid = false;
                                if (condDevTController.CheckDeviceTypeForCondDeviceTest(DeiveLabel, out bInvalid))
                                {
                                    if (bInvalid)
                                    {
                                        labelDeviceList.Add(DeiveLabel);
                                        labelDevice = DeiveLabel;
                                    }
                                }
                            }
                            else if (Variable is ModifiedVariable)
                            {
                                //デバイスコメント
                                if ((Variable is Device || Variable is BlockVariable))
                                {
                                    //デバイスの場合、該当機種のサポートレベルに応じてデバイスのON/OFFを判定
                                    ICondDeviceTestController condDevTController = this.m_editorGridmodel.PlatformAdapter.InitializeCondDevControl();
                                    bool bInvalid = false;
                                    if (condDevTController.CheckDeviceTypeForCondDeviceTest(DeiveLabel, out bInvalid))
                                    {
                                        if (bInvalid)
                                        {
                                            labelDeviceList.Add(DeiveLabel);
                                            labelDevice = DeiveLabel;
                                        }
                                    }
                                }
                                else
                                {
                                    if (string.Empty != DeiveLabel)
                                    {
                                        labelDeviceList.Add(DeiveLabel);
                                        labelDevice = DeiveLabel;
                                    }
                                }
                            }
                            else
                            {
                                // Other variable kinds are taken as they are, as long as the label
                                // name is not empty.
                                if (string.Empty != DeiveLabel)
                                {
                                    labelDeviceList.Add(DeiveLabel);
                                    labelDevice = DeiveLabel;
                                }
                            }
                            // The current label is written only when one was found; otherwise the
                            // field keeps its default.
                            if (string.Empty != labelDevice)
                            {
                                ctStCondDevTReg.strCurrentLabelDevice = labelDevice;
                            }

                            // The data type for a single-cell element is worked out from the
                            // cursor's own argument number.
                            ctStCondDevTReg.iDataType = this.m_editorGridmodel.PlatformAdapter.GetDataTypeCurrentCell(elementCell.Element.Operator.ArgNum, elementCell.ArgNumber, elementCell.Element, false);
                        }
                        else
                        {
                            //デバイスラベル・システムラベルの場合は、編集不可能
                            int num = elementCell.ArgNumber;
                            // InvalidIndex stays 0 when no argument gives a usable label, and that
                            // 0 is passed when working out the data type.
                            int InvalidIndex = 0;
                            if (elementCell.ArgNumber == 0)
                            {//コイル引数
                                num++;
                            }
                            // Column i is found as the cursor column minus ArgNumber plus i, which
                            // is the command cell's column plus i. For example, the cursor at
                            // column 10 on argument 2 reads columns 9, 10 and 11 for a
                            // three-argument element.
                            for (int i = 1; i <= elementCell.Element.Args.Count; i++)
                            {
                                ArgumentViewCell cellArg = editorGrid[editorGrid.CurrentCell.RowIndex, editorGrid.CurrentCell.ColIndex - elementCell.ArgNumber + i].CellValue as ArgumentViewCell;
                                // Grid cells that are not argument cells are skipped, and num does
                                // not move forward for them.
                                if (cellArg != null)
                                {
                                    labelDevice = string.Empty;
                                    // Args is 0-based while i counts from 1, hence the index i -
                                    // 1.
                                    Variable Variable = (elementCell.Element.Args[i - 1] as Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementVariableArg).Variable;
                                    string DeiveLabel = this.m_editorGridmodel.PlatformAdapter.GetDeviceLabelName(cellArg, Variable);
                                    if (Variable is Device || Variable is BlockVariable)
                                    {
                                        //デバイスの場合、該当機種のサポートレベルに応じてデバイスのON/OFFを判定
                                        ICondDeviceTestController condDevTController = this.m_editorGridmodel.PlatformAdapter.InitializeCondDevControl();
                                        bool bInvalid = false;
                                        if (condDevTController.CheckDeviceTypeForCondDeviceTest(DeiveLabel, out bInvalid))
                                        {
                                            if (bInvalid)
                                            {
                                                labelDeviceList.Add(DeiveLabel);
                                                labelDevice = DeiveLabel;
                                            }
                                        }
                                    }
                                    else if (Variable is ModifiedVariable)
                                    {
                                        //デバイスコメント
                                        if (Variable is Device || Variable is BlockVariable)
                                        {
                                            //デバイスの場合、該当機種のサポートレベルに応じてデバイスのON/OFFを判定
                                            ICondDeviceTestController condDevTController = this.m_editorGridmodel.PlatformAdapter.InitializeCondDevControl();
                                            bool bInvalid = false;
                                            if (condDevTController.CheckDeviceTypeForCondDeviceTest(DeiveLabel, out bInvalid))
                                            {
                                                if (bInvalid)
                                                {
                                                    labelDeviceList.Add(DeiveLabel);
                                                    labelDevice = DeiveLabel;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (string.Empty != DeiveLabel)
                                            {
                                                labelDeviceList.Add(DeiveLabel);
                                                labelDevice = DeiveLabel;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Other variable kinds are added as they are when their
                                        // label name is not empty.
                                        if (string.Empty != DeiveLabel)
                                        {
                                            labelDeviceList.Add(DeiveLabel);
                                            labelDevice = DeiveLabel;
                                        }
                                    }

                                    // If the targeted slot has no usable label, num moves to the
                                    // next slot, so the first labelled argument at or after the
                                    // cursor becomes the current one. labelDevice is cleared for
                                    // each argument, so only this slot's own label counts here.
                                    if (num == i)
                                    {
                                        // For example, with num at 2, an empty argument 2 and
                                        // argument 3 labelled, num moves to 3. At i = 3 that label
                                        // becomes current and InvalidIndex becomes 3.
                                        if (string.Empty != labelDevice)
                                        {
                                            ctStCondDevTReg.strCurrentLabelDevice = labelDevice;
                                            InvalidIndex = num;
                                        }
                                        else
                                        {
                                            num++;
                                        }
                                    }
                                }
                            }

                            // The data type is worked out for the slot that supplied the current
                            // label, or for 0 when none did.
                            ctStCondDevTReg.iDataType = this.m_editorGridmodel.PlatformAdapter.GetDataTypeCurrentCell(elementCell.Element.Operator.ArgNum, InvalidIndex, elementCell.Element, false);
                        }
                        // The list holds the usable labels of all arguments in argument order, not
                        // just the current one.
                        ctStCondDevTReg.strLabelDeviceList = labelDeviceList;
                    }
                }
                else if (cell is VariableViewCell)
                {
                    // Variable cells follow the same rules for accepting labels as element
                    // arguments.
                    VariableViewCell VariableCell = cell as VariableViewCell;
                    List<String> labelDeviceList = new List<String>();
                    String labelDevice = string.Empty;
                    //デバイスラベル・システムラベルの場合は、編集不可能
                    string DeiveLabel = this.m_editorGridmodel.PlatformAdapter.GetDeviceLabelName(cell, VariableCell.Variable);
                    if (VariableCell.Variable is Device || VariableCell.Variable is BlockVariable)
                    {
                        //デバイスの場合、該当機種のサポートレベルに応じてデバイスのON/OFFを判定
                        ICondDeviceTestController condDevTController = this.m_editorGridmodel.PlatformAdapter.InitializeCondDevControl();
                        bool bInvalid = false;
                        if (condDevTController.CheckDeviceTypeForCondDeviceTest(DeiveLabel, out bInvalid))
                        {
                            if (bInvalid)
                            {
                                labelDeviceList.Add(DeiveLabel);
                                labelDevice = DeiveLabel;
                            }
                        }
                    }
                    else if (VariableCell.Variable is ModifiedVariable)
                    {
                        //デバイスコメント
                        if (VariableCell.Variable is Device || VariableCell.Variable is BlockVariable)
                        {
                            //デバイスの場合、該当機種のサポートレベルに応じてデバイスのON/OFFを判定
                            ICondDeviceTestController condDevTController = this.m_editorGridmodel.PlatformAdapter.InitializeCondDevControl();
                            bool bInvalid = false;
                            if (condDevTController.CheckDeviceTypeForCondDeviceTest(DeiveLabel, out bInvalid))
                            {
                                if (bInvalid)
                                {
                                    labelDeviceList.Add(DeiveLabel);
                                    labelDevice = DeiveLabel;
                                }
                            }
                        }
                        else
                        {
                            if (string.Empty != DeiveLabel)
                            {
                                labelDeviceList.Add(DeiveLabel);
                                labelDevice = DeiveLabel;
                            }
                        }
                    }
                    else
                    {
                        if (string.Empty != DeiveLabel)
                        {
                            labelDeviceList.Add(DeiveLabel);
                            labelDevice = DeiveLabel;
                        }
                    }
                    // Unlike element cells, the current label is always assigned here, and it is
                    // empty when no label qualified.
                    ctStCondDevTReg.strCurrentLabelDevice = labelDevice;
                    ctStCondDevTReg.strLabelDeviceList = labelDeviceList;

                    VariableType varType = this.m_editorGridmodel.PlatformAdapter.GetVariableTypeWithSystemStruct(VariableCell.Variable);
                    // The variable's type, resolved with system structures included, is converted
                    // together with VariableType.WORD to get the test data type.
                    ctStCondDevTReg.iDataType = this.m_editorGridmodel.PlatformAdapter.ConvertDataTypeForCondDeviceTest(varType, VariableType.WORD);
                }

                //演算処理の実行タイミングの設定
                if (ExceptInstAfterList.Contains(strCommandName))
                {//タイミング後
                    ctStCondDevTReg.iOperationTiming = 1;
                }
                else if (ExceptInstBeforeList.Contains(strCommandName))
                {//タイミング前
                    ctStCondDevTReg.iOperationTiming = 0;
                }
                else if (cell is VariableViewCell)
                {//有効行以下
                    // pos here is the grid position, not the model position. For example, with
                    // ColCount 20, pos.Col 11 gives 22 and timing 1, while pos.Col 10 gives 20 and
                    // timing 0.
                    if (editorGrid.ColCount < pos.Col * 2)
                    {//有効行以下
                        ctStCondDevTReg.iOperationTiming = 1;
                    }
                    else
                    {//それ以外
                        ctStCondDevTReg.iOperationTiming = 0;
                    }
                }
                else if (cell is SingleCellElementViewCell)
                {//データ用命令
                    // Only the "c" operator sets timing 1; other single-cell operators keep the
                    // initial 0.
                    if (((SingleCellElementViewCell)cell).Operator.Equals("c"))
                    {//コイル
                        ctStCondDevTReg.iOperationTiming = 1;
                    }
                }
                else if (cell is CommandViewCell || cell is ArgumentViewCell)
                {//命令用命令
                    ElementViewCell element = cell as ElementViewCell;
                    // The command cell is found by moving back ArgNumber columns. On the command
                    // cell itself ArgNumber is 0, so it reads its own cell.
                    CommandViewCell cvCell = editorGrid[editorGrid.CurrentCell.RowIndex, editorGrid.CurrentCell.ColIndex - element.ArgNumber].CellValue as CommandViewCell;
                    // Only a coil command sets timing 1; otherwise the initial 0 stays.
                    if (cvCell is CommandViewCell && ((ElementViewCell)cvCell).Element.IsCoil)
                    {//コイル
                        ctStCondDevTReg.iOperationTiming = 1;
                    }
                }
                else
                {//例外　上記に該当しない場合はタイミング前と判断
                    ctStCondDevTReg.iOperationTiming = 0;
                }
            }
            catch
            {
                // Every exception is caught. Fields set before the failure keep their values, the
                // label is cleared, and the partly built structure is still returned.
                bParam = false;
                ctStCondDevTReg.strCurrentLabelDevice = string.Empty;
            }
            return ctStCondDevTReg;
        }
        #endregion

        /// <summary>
        /// 前回ステータスバーに表示した時間
        /// </summary>
        private DateTime ScrollTime { get; set; }

        #region スキャンタイム測定ダイアログ作成
        /// <summary>
        /// スキャンタイム測定ダイアログをモードレスで開く処理です。
        /// </summary>
        public void OpenScanTimeMeasurement()
        {
            // Without an active editor grid, nothing is built and no dialog opens.
            LDEditorGridControl editorGrid = this.m_splitterControl.ActivePane as LDEditorGridControl;
            ST_SCANTIME_MEASUREMENT_DISPLAY_DATA ctStScanTiDataDisp = new ST_SCANTIME_MEASUREMENT_DISPLAY_DATA();
            ST_SCANTIME_MEASUREMENT_ZOOM_DATA ctStScanTiDataZoom = new ST_SCANTIME_MEASUREMENT_ZOOM_DATA();

            if (editorGrid != null)
            {
                //モデル取得
                LadderViewModel viewModel = m_editorGridmodel.GetLadderViewModel(editorGrid.LDEditorGridControlID);
                //ビュー取得
                LadderViewCell.ViewCell viewCell = editorGrid[editorGrid.CurrentCell.RowIndex, editorGrid.CurrentCell.ColIndex].CellValue as LadderViewCell.ViewCell;
                //データ作成
                ctStScanTiDataDisp = GetInitScanTimeMeasurement(viewModel, editorGrid, viewCell);
                // The dialog type chosen by GetInitScanTimeMeasurement decides whether the dialog
                // opens at all and whether zoom data is built.
                if (0 == ctStScanTiDataDisp.iDialogType)
                {//カーソル行に測定ステップを発見できなかった
                    return;
                }
                if (2 == ctStScanTiDataDisp.iDialogType)
                {//扱いが特殊であるFBEND/FUNENDの場合のみ
                    // For any other non-zero type, the dialog gets the default-constructed zoom
                    // data.
                    ctStScanTiDataZoom = GetInitScanTimeMeasurementZoomData(viewModel, editorGrid, viewCell);
                }
                //スキャンタイム計測ダイアログ作成
                m_editorGridmodel.PlatformAdapter.InitializeCondDevControl().OpenScanTimeMeasurement(ctStScanTiDataDisp, ctStScanTiDataZoom);
            }
        }
        /// <summary>
        /// シミュレーション実行状態か判定する処理です。
        /// </summary>
        /// <returns>true:SIM実行中、false:そのほか</returns>
        private bool IsSimulation()
        {
            // A new ServiceProvider is made on each call. A null controller from ProvideService
            // means simulation is reported as not running.
            ServiceProvider serviceProvider = new ServiceProvider();
            ISimulationController simCtrlCPU = null;
            serviceProvider.ProvideService<ISimulationController>(out simCtrlCPU);
            if (simCtrlCPU == null)
            {
                return false;
            }
            Boolean bSim = false;
            Int32 CPUNo = 0;
            // The CPU number filled in by IsSimulation is not used; only the simulation flag is
            // returned.
            simCtrlCPU.IsSimulation(out bSim, out CPUNo);

            return bSim;
        }
        #endregion
        
    }
}
