/*
 * Routes ladder-editor commands on the cell at the cursor to handler methods, and implements the
 * handlers that open the expert input dialog, cross-reference, device list, data-flow analysis,
 * bookmark, find/replace, FB property and monitor tools. DoCommand looks up the command type in
 * m_methodMappingDictionary, a map shared with the rest of the partial class, and calls the
 * handler it finds with the parameter object. Most handlers first check the parameter's runtime
 * type and raise a PROGRAMMING_ERROR LDSystemException on a mismatch. They then build search
 * strings or watch entries from the current block and grid position and pass them to the platform
 * adapter, the dialog control or a service obtained from ServiceProvider. The two monitor handlers
 * walk every block and grid position in RegistElementInfo, collect entries through
 * CreateRegistWatchInfo, and only then start the monitor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Controller.WaveMonitor.Managed;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.CellCommand
{
    internal partial class CellCommandBase
    {

        #region "執行コマンド"

        /// <summary>
        /// Every COMMAND_TYPE that can reach this method needs a handler in
        /// m_methodMappingDictionary; a missing entry is reported as a programming error instead of
        /// leaking a KeyNotFoundException.
        /// </summary>
        public virtual void DoCommand(COMMAND_TYPE userCommand, CommandParamBase commandParam)
        {
            try
            {
                // The try block also wraps the handler call itself, so a KeyNotFoundException
                // thrown inside any handler is converted to the same PROGRAMMING_ERROR as a
                // missing dictionary key.
                m_methodMappingDictionary[userCommand](commandParam);
            }
            catch (KeyNotFoundException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        #endregion

        #region 仮想メソッド定義

        /// <summary>
        /// UpdateFbFun and ChangeAB are empty hooks in the base, as is DeleteCircuitCell below; a
        /// derived cell command has to override them for these commands to do anything. In the base
        /// they silently do nothing and skip the parameter type check.
        /// </summary>
        protected virtual void UpdateFbFun(CommandParamBase commandParam) { }
        protected virtual void ChangeAB(CommandParamBase commandParam) { }
        /// <summary>
        /// 部品削除
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void DeleteCircuitCell(CommandParamBase commandParam) { }
        /// <summary>
        /// エキスパート入力
        /// </summary>
        /// <param name="commandParam"></param>
        protected virtual void ShowSearchDlg(CommandParamBase commandParam)
        {
            // The dialog needs InitialDlgType, InputChar and ContinueButton, which only
            // EditCellCommandParam carries, so any other parameter type is treated as a
            // programming error.
            if (!(commandParam is EditCellCommandParam))
            {
                throw new Exception.LDSystemException(Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            EditCellCommandParam cellCommandParam = commandParam as EditCellCommandParam;

            // 有効POU以外は無処理とする
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou targetPou = cellCommandParam.PlatformAdapter.GetPouElement(cellCommandParam.PouId);
            // A null result from GetPouElement also returns here, because the is checks are false
            // for null; only program, function block and function POUs reach the dialog.
            if (!((targetPou is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou) ||
                  (targetPou is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou) ||
                  (targetPou is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPou)))
            {
                return;
            }

            // 初期表示文字列取得
            ExpertDialogParam.ExpertInitTextType initWordType = ExpertDialogParam.ExpertInitTextType.None;
            bool focusPart = false;
            // SHOW_CURRENT_CELL and FOCUS_PART both prefill the dialog with the current cell's
            // text, and FOCUS_PART also sets focusPart. Any other type prefills with the typed
            // character, or with no text when InputChar is null or empty. For example,
            // InitialDlgType not in those two and InputChar "X" gives InputChar; the same type
            // with InputChar "" gives None.
            if (INITIAL_DLG_TYPE.SHOW_CURRENT_CELL == cellCommandParam.InitialDlgType)
            {
                initWordType = ExpertDialogParam.ExpertInitTextType.CurrentCell;
            }
            else if (INITIAL_DLG_TYPE.FOCUS_PART == cellCommandParam.InitialDlgType)
            {
                initWordType = ExpertDialogParam.ExpertInitTextType.CurrentCell;
                focusPart = true;
            }
            else
            {
                if (string.IsNullOrEmpty(cellCommandParam.InputChar))
                {
                    initWordType = ExpertDialogParam.ExpertInitTextType.None;  // 上向き矢印ショートカット
                }
                else
                {
                    initWordType = ExpertDialogParam.ExpertInitTextType.InputChar;  // 通常文字入力
                }
            }

            // InitialDlgType is cast directly to ExpertCircuitType, so the two enums have to keep
            // the same underlying values for the dialog to get the intended circuit type. A new
            // MoveCursorOriginator around the splitter control is created for every dialog opened.
            ExpertDialogParam param = new ExpertDialogParam(this.m_ladderProcessor,
                                                            cellCommandParam.LadderViewModel,
                                                            cellCommandParam.PlatformAdapter,
                                                            cellCommandParam.PouId,
                                                            cellCommandParam.CurrentBlockID,
                                                            cellCommandParam.CurrentGridPos,
                                                            cellCommandParam.TotalColCount,
                                                            new MoveCursorOriginator(cellCommandParam.SplitterControl),
                                                            cellCommandParam.CellRectangle,
                                                            cellCommandParam.LadderProgramRectangle,
                                                            (ExpertDialogParam.ExpertCircuitType)cellCommandParam.InitialDlgType,
                                                            initWordType,
                                                            cellCommandParam.InputChar,
                                                            cellCommandParam.ContinueButton,
                                                            focusPart);
            cellCommandParam.DialogControl.ShowCircuitEditDialog(DialogType.EasySearchDialog, DialogMode.MODAL, param,  null);
        }

        /// <summary>
        /// クロスリファレンス
        /// </summary>
        protected void ShowCrossReference(CommandParamBase commandParam)
        {
            // Cross-reference only needs the common cell parameter fields, so any
            // CellCommandParamBase subtype is accepted.
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            // When GetSearchStringListForCrossReference returns strings, all of them go to
            // ShowCrossRefMulti in one call. Otherwise the cell at the cursor supplies a single
            // search string.
            var searchStrings = GetSearchStringListForCrossReference(cellCommandParam);
            if (searchStrings.Count > 0)
            {
                cellCommandParam.PlatformAdapter.ShowCrossRefMulti(searchStrings);
            }
            else
            {
                ViewCell viewCell = cellCommandParam.LadderViewModel.GetCell(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos);
                // In the fallback path, a missing cell at the current block and grid position is
                // treated as a programming error, not a no-op.
                if (viewCell == null)
                {
                    throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }

                // The fallback text is the cell's register-device string, resolved through the
                // platform adapter and passed as the single cross-reference target.
                string deviceComment = viewCell.GetCellStringForRegisterDevice(cellCommandParam.PlatformAdapter);
                cellCommandParam.PlatformAdapter.ShowCrossRef(deviceComment);
            }
        }

        /// <summary>
        /// デバイスリスト
        /// </summary>
        /// <param name="commandParam"></param>
        protected void ShowUsedDeviceList(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            // Only the first search string is used. With an empty list, ShowDeviceList receives
            // string.Empty.
            List<string> searchStringList = GetSearchStringList(cellCommandParam);
            string searchStr = string.Empty;
            if (searchStringList.Count > 0)
            {
                searchStr = searchStringList[0];
            }
            cellCommandParam.PlatformAdapter.ShowDeviceList(searchStr);
        }

        /// <summary>
        /// プログラムスキャン
        /// </summary>
        /// <param name="commandParam"></param>
        protected void ShowDataFlowAnalysis(CommandParamBase commandParam)
        {
            // This handler uses an as cast with a null check instead of is followed by as. A null
            // parameter and a wrong type both end in the same PROGRAMMING_ERROR.
            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;
            if (null == cellCommandParam)
            {
                throw new Exception.LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Nothing happens when no pane is active or when the pane's grandparent control is not
            // an LDEditorControl. The position string comes from that editor control, not from the
            // parameter's CurrentGridPos.
            if (null != cellCommandParam.SplitterControl.ActivePane)
            {
                if (cellCommandParam.SplitterControl.ActivePane.Parent.Parent is LDEditorControl)
                {
                    string pos = (cellCommandParam.SplitterControl.ActivePane.Parent.Parent as LDEditorControl).GetCurrentPosition();

                    List<string> searchStringList = GetSearchStringListForDataFlowAnalysis(cellCommandParam);

                    // The analysis receives the body ID, the search strings for the cursor and the
                    // editor's position string together, so all three describe the same pane.
                    cellCommandParam.PlatformAdapter.ShowDataFlowAnalysis(cellCommandParam.LdBodyId, searchStringList, pos);
                }
            }
        }

        /// <summary>
        /// ブックマーク登録
        /// </summary>
        /// <param name="commandParam"></param>
        protected void ShowRegistBookMark(CommandParamBase commandParam)
        {
            // The bookmark uses the same active-pane lookup as ShowDataFlowAnalysis and is keyed
            // by LdBodyId plus the editor's current-position string. Without an active
            // LDEditorControl pane, no bookmark is registered.
            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;
            if (null == cellCommandParam)
            {
                throw new Exception.LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            if (null != cellCommandParam.SplitterControl.ActivePane)
            {
                if (cellCommandParam.SplitterControl.ActivePane.Parent.Parent is LDEditorControl)
                {
                    string id = (cellCommandParam.SplitterControl.ActivePane.Parent.Parent as LDEditorControl).GetCurrentPosition();

                    cellCommandParam.PlatformAdapter.ShowRegistBookMark(cellCommandParam.LdBodyId, id);
                }
            }
        }

        /// <summary>
        /// 検索(デバイス)
        /// </summary>
        /// <param name="commandParam"></param>
        protected void ShowFindDevice(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            // The find and replace handlers from here on share one pattern: check the type, take
            // the search strings for the cursor, and call ShowFindReplace. The integer first
            // argument is the only thing that differs between them, and each handler uses its own
            // value.
            List<string> searchStringList = GetSearchStringList(cellCommandParam);
            cellCommandParam.PlatformAdapter.ShowFindReplace(0, searchStringList);
        }

        /// <summary>
        /// 検索(命令)
        /// </summary>
        /// <param name="commandParam"></param>
        protected void ShowFindInstruction(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            List<string> searchStringList = GetSearchStringList(cellCommandParam);
            cellCommandParam.PlatformAdapter.ShowFindReplace(
                                                                2,
                                                                searchStringList);
        }

       /// <summary>
       /// 検索(コンタクト/コイル)
       /// </summary>
       /// <param name="commandParam"></param>
        protected void ShowFindContactAndCoil(CommandParamBase commandParam)
        {
            if (!(commandParam is CellCommandParamBase))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

            List<string> searchStringList = GetSearchStringList(cellCommandParam);
            // The symbol index starts as contact and changes to coil only when the cell at the
            // cursor is a SingleCellElementViewCell whose Element.IsCoil is true. A null cell, or
            // any other cell type, keeps the contact index.
            int selectedIndex = SymbolType.SymbolContact;
            ViewCell viewCell = cellCommandParam.LadderViewModel.GetCell(cellCommandParam.CurrentBlockID, cellCommandParam.CurrentGridPos);
            // カーソル位置の部品がコイルの場合はコイルを検索対象とする
            if (viewCell != null && 
                viewCell is SingleCellElementViewCell &&
                ((SingleCellElementViewCell)viewCell).Element.IsCoil)
            {
                selectedIndex = SymbolType.SymbolCoil;
            }
            // Unlike the other find handlers, this one calls ShowAndSearchFindReplace and passes
            // the chosen symbol index as a third argument.
            cellCommandParam.PlatformAdapter.ShowAndSearchFindReplace(2, searchStringList, selectedIndex);
        }

       /// <summary>
       /// 検索(ラダー中のコメント文字)
       /// </summary>
       /// <param name="commandParam"></param>
       protected void ShowFindText(CommandParamBase commandParam)
       {
           if (!(commandParam is CellCommandParamBase))
           {
               throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
           }

           CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

           List<string> searchStringList = GetSearchStringList(cellCommandParam);
           // Comment-text search takes the same cursor search strings as device and instruction
           // search; only the integer argument differs.
           cellCommandParam.PlatformAdapter.ShowFindReplace(4, searchStringList);
       }

       /// <summary>
       /// 置き換え(デバイス)
       /// </summary>
       /// <param name="commandParam"></param>
       protected void ShowReplaceDevice(CommandParamBase commandParam)
       {
           if (!(commandParam is CellCommandParamBase))
           {
               throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
           }

           CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

           List<string> searchStringList = GetSearchStringList(cellCommandParam);
           // Replace handlers prefill with the cursor's search strings, the same list the matching
           // find handlers pass.
           cellCommandParam.PlatformAdapter.ShowFindReplace(
                                                            1,
                                                            searchStringList);
       }

       /// <summary>
       /// 置き換え(命令)
       /// </summary>
       /// <param name="commandParam"></param>
       protected void ShowReplaceInstruction(CommandParamBase commandParam)
       {
           if (!(commandParam is CellCommandParamBase))
           {
               throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
           }

           CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

           List<string> searchStringList = GetSearchStringList(cellCommandParam);
           cellCommandParam.PlatformAdapter.ShowFindReplace(
                                                            3,
                                                            searchStringList);
       }

       /// <summary>
       /// 置き換え(ラダー中のコメント文字)
       /// </summary>
       /// <param name="commandParam"></param>
       protected void ShowReplaceText(CommandParamBase commandParam)
       {
           if (!(commandParam is CellCommandParamBase))
           {
               throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
           }

           CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

           List<string> searchStringList = GetSearchStringList(cellCommandParam);
           cellCommandParam.PlatformAdapter.ShowFindReplace(
                                                            5,
                                                            searchStringList);
       }

       /// <summary>
       /// 置き換え(a接点<->b接点)
       /// </summary>
       /// <param name="commandParam"></param>
       protected void ShowReplaceABContact(CommandParamBase commandParam)
       {
           if (!(commandParam is CellCommandParamBase))
           {
               throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
           }

           CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

           List<string> searchStringList = GetSearchStringList(cellCommandParam);
           // The a/b contact swap also starts from the cursor's search strings.
           cellCommandParam.PlatformAdapter.ShowFindReplace(
                                                            6,
                                                            searchStringList);
       }

       /// <summary>
       /// すべて置き換え(デバイス)
       /// </summary>
       /// <param name="commandParam"></param>
       protected void ShowReplaceAllDevice(CommandParamBase commandParam)
       {
           if (!(commandParam is CellCommandParamBase))
           {
               throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
           }

           CellCommandParamBase cellCommandParam = commandParam as CellCommandParamBase;

           // A new empty list is passed instead of the cursor's search strings.
           // RegisterReplaceAllDevice calls ShowFindReplace with the same value 7 but with strings
           // from GetSearchStringListForRegisterDevice.
           List<string> searchStringList = new List<string>();
           cellCommandParam.PlatformAdapter.ShowFindReplace(
                                                            7,
                                                            searchStringList);
       }

       /// <summary>
       /// FBプロパティー起動
       /// </summary>
       /// <param name="commandParam"></param>
       protected void ShowFbPropertyWindow(CommandParamBase commandParam)
       {
           if (!(commandParam is ShowFbPropertyCommandParam))
           {
               throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
           }

           ShowFbPropertyCommandParam showFbPropertyCommandParam = commandParam as ShowFbPropertyCommandParam;

           // With no current block, or a block that is not loaded, the method returns without
           // calling UpdateFbProperty. The property display therefore keeps its previous content
           // in these two cases, unlike the clearing call at the end.
           if (showFbPropertyCommandParam.CurrentBlockID == null)
           {
               return;
           }

           if (!showFbPropertyCommandParam.LadderViewModel.LadderModel.IsLoadedBlock(showFbPropertyCommandParam.CurrentBlockID))
           {
               return;
           }

           // Plus-class handling needs both a CPU that is not FX and IsSupportPlusCommandCPU
           // returning true. For example, an FX CPU gives false even if the adapter reports
           // plus-command support.
           bool isPlusClassCommand = (!showFbPropertyCommandParam.PlatformAdapter.IsFXCPU)
                                  && showFbPropertyCommandParam.PlatformAdapter.IsSupportPlusCommandCPU();

           Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell viewCell = showFbPropertyCommandParam.LadderViewModel.GetCell(showFbPropertyCommandParam.CurrentBlockID, showFbPropertyCommandParam.CurrentGridPos);
           // Settings are shown only when all of these hold: Show is set, the editor is in neither
           // SFC transition nor SFC action mode, and LdBodyId is a program POU. The cell must also
           // be a FunctionBlockViewCell and the CPU plus-class capable. If any check fails,
           // control falls through to the clearing call below.
           if (showFbPropertyCommandParam.Show && 
               !showFbPropertyCommandParam.PlatformAdapter.IsSFCTransitionMode() &&
               !showFbPropertyCommandParam.PlatformAdapter.IsSFCActionMode() &&
               showFbPropertyCommandParam.PlatformAdapter.IsPrgPou(showFbPropertyCommandParam.LdBodyId))
           {
               if (isPlusClassCommand && (viewCell is FunctionBlockViewCell))
               {
                   ulong ldi = 0;
                   string iname = string.Empty;
                   string clname = string.Empty;
                   ulong pouId = 0;
                   string pouName = string.Empty;
                   string locinBodyName = string.Empty;

                   // +クラスCPU有効時は以下のように処理する
                   GetSettingDataForFBProperty(commandParam,
                                                out ldi,
                                                out iname,
                                                out clname,
                                                out pouId,
                                                out pouName,
                                                out locinBodyName);

                   // The last argument is the body ID translated to a tree-view ID, whereas the
                   // clearing call passes 0 there.
                   showFbPropertyCommandParam.PlatformAdapter.UpdateFbProperty(ldi, iname, clname, pouId, pouName, locinBodyName, showFbPropertyCommandParam.PlatformAdapter.TranslateProjectToTreeViewId(showFbPropertyCommandParam.LdBodyId));
                   // Returning here is what keeps the clearing call below from overwriting the
                   // settings just shown.
                   return;
               }
           }

           // 対象外の場合はFBプロパティーをクリアする
           showFbPropertyCommandParam.PlatformAdapter.UpdateFbProperty(0, string.Empty, string.Empty, 0, string.Empty, string.Empty, 0);
       }

       /// <summary>
       /// FBプロパティー管理起動
       /// </summary>
       /// <param name="commandParam"></param>
       protected void ShowFBPropertyManagement(CommandParamBase commandParam)
       {
           if (!(commandParam is ShowFbPropertyManagementCommandParam))
           {
               throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
           }

           ShowFbPropertyManagementCommandParam showFbPropertyManagementCommandParam =
               commandParam as ShowFbPropertyManagementCommandParam;

           ViewCell viewCell =
               showFbPropertyManagementCommandParam.LadderViewModel.GetCell(
                                                    showFbPropertyManagementCommandParam.CurrentBlockID,
                                                    showFbPropertyManagementCommandParam.CurrentGridPos
                                                    );

           ulong ldi = 0;
           string iname = string.Empty;
           string clname = string.Empty;
           ulong pouId = 0;
           string pouName = string.Empty;
           string locinBodyName = string.Empty;

           // Unlike ShowFbPropertyWindow, this handler gathers the FB settings without any check
           // on cell type, CPU kind, SFC mode or POU kind. It also passes the Online flag to the
           // management view.
           GetSettingDataForFBProperty(commandParam,
                                        out ldi,
                                        out iname,
                                        out clname,
                                        out pouId,
                                        out pouName,
                                        out locinBodyName);

           showFbPropertyManagementCommandParam.PlatformAdapter.ShowFbPropertyManagement(
                                                                                            ldi,
                                                                                            iname,
                                                                                            clname,
                                                                                            pouId,
                                                                                            pouName,
                                                                                            locinBodyName,
                                                                                            showFbPropertyManagementCommandParam.Online);
       }

        /// <summary>
        /// すべて置き換え(デバイス)
        /// </summary>
        /// <param name="commandParam"></param>
        protected void RegisterReplaceAllDevice(CommandParamBase commandParam)
        {
            if (!(commandParam is RegisterDeviceCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            RegisterDeviceCommandParam RegisterDeviceCommandParam = commandParam as RegisterDeviceCommandParam;

            // The search strings come from GetSearchStringListForRegisterDevice, which takes the
            // register-device parameter, and go to ShowFindReplace with value 7, the same value
            // ShowReplaceAllDevice uses.
            List<string> searchStringList = GetSearchStringListForRegisterDevice(RegisterDeviceCommandParam);
            RegisterDeviceCommandParam.PlatformAdapter.ShowFindReplace(
                                                            7,
                                                            searchStringList);
        }

        /// <summary>
        /// リアルタイムモニタ
        /// </summary>
        /// <param name="commandParam"></param>
        protected void RunRealTimeMonitor(CommandParamBase commandParam)
        {
            if (!(commandParam is RegistWatchCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // コマンドパラメータ
            RegistWatchCommandParam cmdParam = (RegistWatchCommandParam)commandParam;

            // A single flat list collects entries for every block. CreateRegistWatchInfo appends
            // to it through the ref argument.
            List<ST_AUTO_REGIST_INFO> registInfoList = new List<ST_AUTO_REGIST_INFO>();
            foreach (Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, List<GridPos>> registElementTuple in cmdParam.RegistElementInfo)
            {
                // ブロックID取得
                Mileria.GXW3.Domain.Managed.Lang.Id bodyId = registElementTuple.Item1;

                // ブロックに含まれるセル情報
                List<GridPos> listGridPos = registElementTuple.Item2;
                // A null position list means the whole block, so every view position from
                // GetAllViewPos is processed. For example, a tuple of bodyId and null visits all
                // cells of that block, while bodyId with one GridPos visits only that cell.
                if (listGridPos == null)
                {
                    // ブロックに含まれるセル情報を取得
                    listGridPos = cmdParam.LadderViewModel.GetAllViewPos(bodyId);
                }

                // Each position is looked up in its own block. bodyId is passed again so each
                // entry records the block it came from.
                foreach (GridPos gridPos in listGridPos)
                {
                    // カーソルから起点セルを取得
                    Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell viewCell = 
                        cmdParam.LadderViewModel.GetCell( bodyId, gridPos);

                    // 登録するデバイス情報を格納する
                    CreateRegistWatchInfo(cmdParam, viewCell, ref registInfoList, bodyId);
                }
            }

            // リアルタイムモニタ。
            ServiceProvider serv = new ServiceProvider();
            Mileria.GXW3.Controller.RealTimeMonitor.Managed.IRealTimeMonitor realTimeMonitor;
            // Execute runs only when the real-time monitor service was provided.
            if (serv.ProvideService<Mileria.GXW3.Controller.RealTimeMonitor.Managed.IRealTimeMonitor>(out realTimeMonitor))
            {
                // An empty RegistElementInfo still reaches Execute, with an empty list.
                realTimeMonitor.Execute(registInfoList);
            }
        }

        /// <summary>
        /// ウェーブモニタ
        /// </summary>
        /// <param name="commandParam"></param>
        protected void RunWaveMonitor(CommandParamBase commandParam)
        {
            if (!(commandParam is RegistWatchCommandParam))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // コマンドパラメータ
            RegistWatchCommandParam cmdParam = (RegistWatchCommandParam)commandParam;

            // ●IOffMonController
            IOffMonController offmon = null;
            var serv = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            // The logging-file check runs only when an IOffMonController is provided. Without it,
            // the wave monitor goes straight to collecting watch entries.
            if (serv.ProvideService<IOffMonController>(out offmon))
            {
                LoggingFileType loggingFileType = 0;
                offmon.GetLoggingFileType(string.Empty, ref loggingFileType);
                // A logging type of 0 skips the check entirely, and LoggingFileKeepAndLog passes
                // without any condition.
                if (loggingFileType != 0)
                {
                    switch (loggingFileType)
                    {
                        // KeepAndLog用ロギングファイル
                        case LoggingFileType.LoggingFileKeepAndLog:
                            break;
                        // その他用ロギングファイル
                        case LoggingFileType.LoggingFileKeepAndWideAuto12B:
                        case LoggingFileType.LoggingFileKeepAndWideAuto16B:
                        case LoggingFileType.LoggingFileKeepAndWideAuto12W:
                        case LoggingFileType.LoggingFileKeepAndWideAuto16W:
                        case LoggingFileType.LoggingFileAuto12B:
                        case LoggingFileType.LoggingFileAuto16B:
                        case LoggingFileType.LoggingFileAuto12W:
                        case LoggingFileType.LoggingFileAuto16W:
                            // For the eight auto-logging types, the wave monitor continues only
                            // while the body of m_ladderProcessor is being monitored. That is the
                            // processor's own body ID, not the block IDs in RegistElementInfo.
                            // Otherwise an information message box is shown and the method returns
                            // before any watch entries are built.
                            if (!cmdParam.PlatformAdapter.IsMonitoring(this.m_ladderProcessor.m_bodyId))
                            {
                                MessageBox.Show(
                                    Singleton<ResourceControllerFactory>.Instance.Create().GetString((GXW3StringID)StringID.IDS_COMMON_MSG_WAVEMONITOR_NOMONITOR),
                                    Singleton<ResourceControllerFactory>.Instance.Create().GetString((GXW3StringID)1000001),
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            break;
                        // Any nonzero logging type that is not listed above raises
                        // PROGRAMMING_ERROR. A new LoggingFileType value therefore needs its own
                        // case here, or the wave monitor will throw.
                        default:
                            // ここには来ない
                            throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                    }
                }
            }

            // The entries are collected exactly as in RunRealTimeMonitor, including the rule that
            // a null position list means the whole block. The only difference is which service
            // receives them.
            List<ST_AUTO_REGIST_INFO> registInfoList = new List<ST_AUTO_REGIST_INFO>();
            foreach (Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, List<GridPos>> registElementTuple in cmdParam.RegistElementInfo)
            {
                // ブロックID取得
                Mileria.GXW3.Domain.Managed.Lang.Id bodyId = registElementTuple.Item1;

                // ブロックに含まれるセル情報
                List<GridPos> listGridPos = registElementTuple.Item2;
                if (listGridPos == null)
                {
                    // ブロックに含まれるセル情報を取得
                    listGridPos = cmdParam.LadderViewModel.GetAllViewPos(bodyId);
                }

                foreach (GridPos gridPos in listGridPos)
                {
                    // カーソルから起点セルを取得
                    Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.ViewCell viewCell =
                        cmdParam.LadderViewModel.GetCell(bodyId, gridPos);

                    // 自動登録する情報を作成する
                    CreateRegistWatchInfo(cmdParam, viewCell, ref registInfoList, bodyId);
                }
            }

            // ウェーブモニタ。
            Mileria.GXW3.Controller.WaveMonitor.Managed.IWaveMonitor waveMonitor;
            // The ServiceProvider created for the logging check is reused here. Execute runs only
            // when the wave monitor service was provided.
            if (serv.ProvideService<IWaveMonitor>(out waveMonitor))
            {
                // With an empty RegistElementInfo, the list passed to Execute is empty.
                waveMonitor.Execute(registInfoList);
            }
        }
        #endregion
        
    }
}
